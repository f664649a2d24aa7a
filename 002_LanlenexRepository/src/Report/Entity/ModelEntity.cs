/*
 * Describes a tested model by name, serial number and certification number, stored as strings in a
 * keyed row; every report refers to one through ModelId.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class ModelEntity : BindableEntity
    {
        /// <summary>
        /// Primary key that ReportBaseEntity.ModelId points to; the report's Model navigation
        /// resolves through it.
        /// </summary>
        [Key]
        public int ModelId { get; set; }

        private string _name;
        [JsonProperty("name")]
        public String Name { get => _name; set => SetProperty(ref _name, value); }

        private string _serialNumber;
        [JsonProperty("serialNumber")]
        public String SerialNumber { get => _serialNumber; set => SetProperty(ref _serialNumber, value); }

        private string _certificationNumber;
        [JsonProperty("certificationNumber")]
        public String CertificationNumber { get => _certificationNumber; set => SetProperty(ref _certificationNumber, value); }
    }
}
