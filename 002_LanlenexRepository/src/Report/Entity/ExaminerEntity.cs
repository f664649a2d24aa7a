/*
 * Records an examiner as a keyed row with first name, family name and a personal id. All three are
 * strings whose setters route through SetProperty and whose JSON names are lowerCamel.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class ExaminerEntity : BindableEntity
    {
        /// <summary>
        /// Primary key referenced by ReportBaseEntity.ExaminerId.
        /// </summary>
        [Key]
        public int ExaminerId { get; set; }

        private string _firstName;
        [JsonProperty("firstName")]
        public String FirstName { get => _firstName; set => SetProperty(ref _firstName, value); }

        private string _familyName;
        [JsonProperty("familyName")]
        public String FamilyName { get => _familyName; set => SetProperty(ref _familyName, value); }

        private string _personalId;
        [JsonProperty("personalId")]
        public String PersonalId { get => _personalId; set => SetProperty(ref _personalId, value); }

    }
}
