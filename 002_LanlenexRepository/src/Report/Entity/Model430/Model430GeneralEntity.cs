/*
 * Holds the general measured values of a model 430 report: a cut count kept as a string, three
 * speed figures, an integer unit, and the distance, power and length of cuts as floats.
 * Model430ReportEntity points to one row through Model430GeneralId and creates an empty one in its
 * constructor.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Lanlenex.Repository.Report.Entity.Model430
{
    [Serializable]
    public class Model430GeneralEntity : BindableEntity
    {
        [Key]
        public int GeneralId { get; set; }


        /// <summary>
        /// CountOfCuts is a string while the other measurements are floats, so code that computes
        /// with it has to parse it first and handle text that is not a number.
        /// </summary>
        private string _countOfCuts;
        [JsonProperty("countOfCuts")]
        public String CountOfCuts { get => _countOfCuts; set => SetProperty(ref _countOfCuts, value); }

        private float _speedInMm;
        [JsonProperty("speedInMm")]
        public float SpeedInMm { get => _speedInMm; set => SetProperty(ref _speedInMm, value); }

        private float _speedInMms;
        [JsonProperty("speedInMms")]
        public float SpeedInMms { get => _speedInMms; set => SetProperty(ref _speedInMms, value); }

        private float _speedInMmm;
        [JsonProperty("speedInMmm")]
        public float SpeedInMmm { get => _speedInMmm; set => SetProperty(ref _speedInMmm, value); }

        private Int32 _unit;

        [JsonProperty("unit")]
        public int Unit
        {
            get => _unit;
            set => SetProperty(ref _unit, value);
        }

        private float _distanceOfCuts;
        [JsonProperty("distanceOfCuts")]
        public float DistanceOfCuts { get => _distanceOfCuts; set => SetProperty(ref _distanceOfCuts, value); }

        private float _power;
        [JsonProperty("power")]
        public float Power { get => _power; set => SetProperty(ref _power, value); }

        private float _lengthOfCuts;
        [JsonProperty("lengthOfCuts")]
        public float LengthOfCuts { get => _lengthOfCuts; set => SetProperty(ref _lengthOfCuts, value); }

    }
}
