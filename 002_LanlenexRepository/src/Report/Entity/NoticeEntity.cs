/*
 * Holds one free-text notice in its own keyed row; a report links to one through its NoticeId.
 */
using Draderex.Database.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class NoticeEntity : BindableEntity
    {
        [Key]
        public int NoticeId { get; set; }

        private String _notice;
        [JsonProperty("notice")]
        public String Notice { get => _notice; set => SetProperty(ref _notice, value); }

    }
}
