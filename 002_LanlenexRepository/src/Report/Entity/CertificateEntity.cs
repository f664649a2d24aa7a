/*
 * Holds one certificate record for the database and for JSON. It has an integer key plus model,
 * title, description, source, date and a selection flag. Each value is kept in a private field and
 * written through SetProperty inherited from BindableEntity.
 */
using Draderex.Database.Entity;
using Lanlenex.Repository.Draderex.Entity;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class CertificateEntity : BindableEntity, IGalleryItem
    {
        [Key]
        public int CertificateId { get; set; }

        private string _model;
        [JsonProperty("model")]
        public String Model { get => _model; set => SetProperty(ref _model, value); }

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
        /// NotMapped keeps Selected out of the database, so the flag lives only in memory and in
        /// JSON output. A certificate loaded from the database starts with it false.
        /// </summary>
        [NotMapped]
        [JsonProperty("selected")]
        public Boolean Selected { get => _selected; set => SetProperty(ref _selected, value); }
    }
}
