/*
 * Holds one recipe's cutting settings, both as a database row keyed by Model430Id and as a JSON
 * object whose keys come from the JsonProperty attributes. Each setting except the key has a
 * private field with a starting value. Each is exposed through a property whose setter goes
 * through the inherited SetProperty.
 */
using Draderex.Database.Entity;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Lanlenex.Repository.Recipe.Entity
{
    public class Model430Entity : BindableEntity
    {
        /// <summary>
        /// A newly constructed entity starts with two cuts spaced 1 apart, speeds of 40 and 600,
        /// power 0 and both flags false.
        /// </summary>
        private int _numberOfCuts = 2;
        private float _distanceOfCuts = 1;
        private int _speedInMMs = 40;
        private int _speedInMMm = 600;
        private float _power;
        private bool _automaticCutthroughSearch;
        private bool _autoTurn;
        /// <summary>
        /// Unit is not explained here; its meaning comes from callers.
        /// </summary>
        private int _unit;

        /// <summary>
        /// Primary key, with no backing field and no SetProperty call, unlike every other property
        /// here.
        /// </summary>
        [Key]
        public int Model430Id { get; set; }
        [JsonProperty("numberOfCuts")]
        public int NumberOfCuts
        {
            get { return _numberOfCuts; }
            set { SetProperty(ref _numberOfCuts, value); }
        }
        [JsonProperty("distanceOfCuts")]
        public float DistanceOfCuts
        {
            get { return _distanceOfCuts; }
            set { SetProperty(ref _distanceOfCuts, value); }
        }
        /// <summary>
        /// SpeedInMMs and SpeedInMMm are stored separately, and setting one leaves the other
        /// unchanged.
        /// </summary>
        [JsonProperty("speedInMms")]
        public int SpeedInMMs
        {
            get { return _speedInMMs; }
            set { SetProperty(ref _speedInMMs, value); }
        }
        [JsonProperty("speedInMmm")]
        public int SpeedInMMm
        {
            get { return _speedInMMm; }
            set { SetProperty(ref _speedInMMm, value); }
        }
        [JsonProperty("power")]
        public float Power
        {
            get { return _power; }
            set { SetProperty(ref _power, value); }
        }
        [JsonProperty("automaticCutthroughSearch")]
        public bool AutomaticCutthroughSearch
        {
            get { return _automaticCutthroughSearch; }
            set { SetProperty(ref _automaticCutthroughSearch, value); }
        }
        [JsonProperty("autoTurn")]
        public bool AutoTurn
        {
            get { return _autoTurn; }
            set { SetProperty(ref _autoTurn, value); }
        }
        [JsonProperty("unit")]
        public int Unit
        {
            get { return _unit; }
            set { SetProperty(ref _unit, value); }
        }

    }
}
