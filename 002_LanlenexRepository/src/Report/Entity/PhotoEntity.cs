/*
 * Stores a report photo as a gallery item with title, description, source, date and selection
 * flag, the same members as CertificateEntity. ReportId ties the photo to its report, and
 * ReportBaseEntity.Photos collects every photo whose ReportId matches that report's key.
 */
using Draderex.Database.Entity;
using Lanlenex.Repository.Draderex.Entity;
using Lanlenex.Repository.Report.Entity;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class PhotoEntity : BindableEntity, IGalleryItem
    {
        [Key]
        public int GalleryId { get; set; }

        [ForeignKey("reportId")]
        public int ReportId { get; set; }

        private string _title;
        [JsonProperty("title")]
        public String Title { get => _title; set => SetProperty(ref _title, value); }

        private string _description;
        [JsonProperty("description")]
        public String Description { get => _description; set => SetProperty(ref _description, value); }

        private string _source;
        [JsonProperty("source")]
        public String Source { get => _source; set => SetProperty(ref _source, value); }

        private DateTime _date;
        [JsonProperty("date")]
        public DateTime Date { get => _date; set => SetProperty(ref _date, value); }

        private bool _selected;
        /// <summary>
        /// Selected is NotMapped, so it never reaches the database and is false for each photo
        /// loaded from it.
        /// </summary>
        [NotMapped]
        [JsonProperty("selected")]
        public Boolean Selected { get => _selected; set => SetProperty(ref _selected, value); }
    }
}
