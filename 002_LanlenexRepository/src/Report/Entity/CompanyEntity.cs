/*
 * Describes a company as a database row keyed by CompanyId, with name, street, Plz, place and
 * country strings. Each property keeps its value in a private field, goes through SetProperty from
 * BindableEntity, and carries a lowercase JSON name.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class CompanyEntity : BindableEntity
    {
        /// <summary>
        /// Primary key that ReportBaseEntity.CompanyId points to when a report links its company.
        /// </summary>
        [Key]
        public int CompanyId { get; set; }

        private string _name;
        [JsonProperty("name")]
        public String Name { get => _name; set => SetProperty(ref _name, value); }

        private string _street;
        [JsonProperty("street")]
        public String Street { get => _street; set => SetProperty(ref _street, value); }

        private string _plz;
        [JsonProperty("plz")]
        public String Plz { get => _plz; set => SetProperty(ref _plz, value); }

        private string _place;
        [JsonProperty("place")]
        public String Place { get => _place; set => SetProperty(ref _place, value); }

        private string _country;
        [JsonProperty("country")]
        public String Country { get => _country; set => SetProperty(ref _country, value); }
    }
}
