/*
 * Stores the examined item as a database row with a description, a material and a material number,
 * all strings set through SetProperty; each report links one through ExamineeId.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Lanlenex.Repository.Report.Entity.Model508;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class ExamineeEntity : BindableEntity
    {
        /// <summary>
        /// Primary key that ReportBaseEntity.ExamineeId refers to.
        /// </summary>
        [Key]
        public int ExamineeId { get; set; }

        private string _description;
        [JsonProperty("description")]
        public String Description { get => _description; set => SetProperty(ref _description, value); }

        private string _material;
        [JsonProperty("material")]
        public String Material { get => _material; set => SetProperty(ref _material, value); }

        private string _materialNumber;
        [JsonProperty("materialNumber")]
        public String MaterialNumber { get => _materialNumber; set => SetProperty(ref _materialNumber, value); }

    }
}
