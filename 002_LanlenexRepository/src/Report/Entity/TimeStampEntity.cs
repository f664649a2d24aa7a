/*
 * Holds a report's creation moment as a separate date and time-of-day pair in its own row;
 * CreateNewEntityAsync fills both from DateTime.Now.
 */
using Draderex.Database.Entity;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class TimeStampEntity : BindableEntity
    {
        [Key]
        public int TimeStampId { get; set; }

        private DateTime _date;
        [JsonProperty("date")]
        public DateTime Date { get => _date; set => SetProperty(ref _date, value); }

        private TimeSpan _time;
        [JsonProperty("time")]
        public TimeSpan Time { get => _time; set => SetProperty(ref _time, value); }
    }
}
