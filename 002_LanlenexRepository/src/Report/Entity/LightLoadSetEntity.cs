/*
 * Holds a load set as one database row keyed by LoadSetId: five serial numbers in numbered string
 * properties plus a certification number. Model430ReportEntity links one set per report through
 * its own LoadSetId foreign key, and its constructor creates an empty set so that navigation
 * starts non-null.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class LightLoadSetEntity : BindableEntity
    {
        [Key]
        public int LoadSetId { get; set; }

        /// <summary>
        /// The five serial numbers are separate fixed columns, not a collection, so a sixth would
        /// need a new property and a matching column.
        /// </summary>
        private string _serialNumber1;
        [JsonProperty("serialNumber1")]
        public String SerialNumber1 { get => _serialNumber1; set => SetProperty(ref _serialNumber1, value); }

        private string _serialNumber2;
        [JsonProperty("serialNumber2")]
        public String SerialNumber2 { get => _serialNumber2; set => SetProperty(ref _serialNumber2, value); }

        private string _serialNumber3;
        [JsonProperty("serialNumber3")]
        public String SerialNumber3 { get => _serialNumber3; set => SetProperty(ref _serialNumber3, value); }

        private string _serialNumber4;
        [JsonProperty("serialNumber4")]
        public String SerialNumber4 { get => _serialNumber4; set => SetProperty(ref _serialNumber4, value); }

        private string _serialNumber5;
        [JsonProperty("serialNumber5")]
        public String SerialNumber5 { get => _serialNumber5; set => SetProperty(ref _serialNumber5, value); }

        private string _certificationNumber;
        [JsonProperty("certificationNumber")]
        public String CertificationNumber { get => _certificationNumber; set => SetProperty(ref _certificationNumber, value); }

    }
}
