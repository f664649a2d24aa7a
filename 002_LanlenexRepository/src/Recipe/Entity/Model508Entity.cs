/*
 * Stores four settings of a recipe as a database row keyed by Model508Id. A new entity starts with
 * 500, 10, 2.5 and 0.65, and each setter goes through the inherited SetProperty.
 */
using Draderex.Database.Entity;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Lanlenex.Repository.Recipe.Entity
{
    public class Model508Entity : BindableEntity
    {
        private int _steelshotAmount = 500;
        private float _blowingTime = 10;
        private float _tubePressure = 2.5f;
        private double _vibrationIntensity = 0.65;

        [Key]
        public int Model508Id { get; set; }

        /// <summary>
        /// This property has no JsonProperty, so it is serialized under Newtonsoft's default name
        /// for the property, unlike the others.
        /// </summary>
        public int SteelshotAmount
        {
            get { return _steelshotAmount; }
            set { SetProperty(ref _steelshotAmount, value); }
        }

        /// <summary>
        /// Here and on the next two properties the JSON key differs from the property name, so
        /// payloads use testTime, testPressure and vibratorIntensity.
        /// </summary>
        [JsonProperty("testTime")]
        public float BlowingTime
        {
            get { return _blowingTime; }
            set { SetProperty(ref _blowingTime, value); }
        }

        [JsonProperty("testPressure")]
        public float TubePressure
        {
            get { return _tubePressure; }
            set { SetProperty(ref _tubePressure, value); }
        }

        [JsonProperty("vibratorIntensity")]
        public double VibrationIntensity
        {
            get { return _vibrationIntensity; }
            set { SetProperty(ref _vibrationIntensity, value); }
        }
    }
}
