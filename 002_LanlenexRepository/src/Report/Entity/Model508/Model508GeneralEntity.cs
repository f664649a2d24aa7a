/*
 * Holds the general settings of a model 508 report: accessories and steel shot as text, an integer
 * steel shot amount, and blowing angle, distance and time, actual and target tube pressure and
 * vibration intensity as doubles. Model508ReportEntity refers to one row through
 * Model508GeneralId.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Lanlenex.Repository.Report.Entity.Model508
{
    [Serializable]
    public class Model508GeneralEntity : BindableEntity
    {
        [Key]
        public int GeneralId { get; set; }

        /// <summary>
        /// JSON reads and writes this value under "accessories" from the attribute, whatever the
        /// private backing field is named.
        /// </summary>
        private string _acessories;
        [JsonProperty("accessories")]
        public String Accessories { get => _acessories; set => SetProperty(ref _acessories, value); }

        private double _blowingAngle;
        [JsonProperty("blowingAngle")]
        public double BlowingAngle
        {
            get => _blowingAngle;
            set => SetProperty(ref _blowingAngle, value);
        }

        private double _blowingDistance;
        [JsonProperty("blowingDistance")]
        public double BlowingDistance
        {
            get => _blowingDistance;
            set => SetProperty(ref _blowingDistance, value);
        }

        private string _steelshot;
        [JsonProperty("steelshot")]
        public String Steelshot { get => _steelshot; set => SetProperty(ref _steelshot, value); }

        /// <summary>
        /// SteelshotAmount is the only whole number among these settings; the other measurements
        /// are doubles.
        /// </summary>
        private int _steelshotAmount;
        [JsonProperty("steelshotAmount")]
        public int SteelshotAmount
        {
            get => _steelshotAmount;
            set => SetProperty(ref _steelshotAmount, value);
        }

        private double _blowingTime;
        [JsonProperty("blowingTime")]
        public double BlowingTime
        {
            get => _blowingTime;
            set => SetProperty(ref _blowingTime, value);
        }

        /// <summary>
        /// Actual and target tube pressure are stored side by side, so a comparison such as actual
        /// 5.8 against target 6.0 can be made from one row. Nothing here checks the gap between
        /// them.
        /// </summary>
        private double _tubePressureActual;
        [JsonProperty("tubePressureActual")]
        public double TubePressureActual
        {
            get => _tubePressureActual;
            set => SetProperty(ref _tubePressureActual, value);
        }

        private double _tubePressureTarget;
        [JsonProperty("tubePressureTarget")]
        public double TubePressureTarget
        {
            get => _tubePressureTarget;
            set => SetProperty(ref _tubePressureTarget, value);
        }

        private double _vibrationIntensity;
        [JsonProperty("vibrationIntensity")]
        public double VibrationIntensity
        {
            get => _vibrationIntensity;
            set => SetProperty(ref _vibrationIntensity, value);
        }
    }
}
