/*
 * Stores a report's pass or fail outcome as one boolean IsOk in its own keyed row, referenced from
 * ReportBaseEntity.ResultId.
 */
using Draderex.Database.Entity;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class ResultEntity : BindableEntity
    {
        [Key]
        public int ResultId { get; set; }

        private bool _isOk;
        [JsonProperty("isOk")]
        public Boolean IsOk { get => _isOk; set => SetProperty(ref _isOk, value); }
    }
}
