/*
 * Describes the tool type used for a report by serial number and certification number, both
 * strings, in a keyed row that ReportBaseEntity.ToolTypeId references.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Lanlenex.Repository.Report.Entity.Model508;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class ToolTypeEntity : BindableEntity
    {
        /// <summary>
        /// Primary key matching ReportBaseEntity.ToolTypeId.
        /// </summary>
        [Key]
        public int ToolTypeId { get; set; }

        private string _serialNumber;
        [JsonProperty("serialNumber")]
        public String SerialNumber { get => _serialNumber; set => SetProperty(ref _serialNumber, value); }

        private string _certificationNumber;
        [JsonProperty("certificationNumber")]
        public String CertificationNumber { get => _certificationNumber; set => SetProperty(ref _certificationNumber, value); }

    }
}
