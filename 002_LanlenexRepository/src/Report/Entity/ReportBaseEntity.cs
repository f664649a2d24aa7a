/*
 * Holds the fields every report type shares and is the base of the model 430 and 508 reports. Each
 * related record has an integer foreign key property next to a navigation property named by
 * ForeignKey, while photos form a collection keyed on PhotoEntity.ReportId. The constructor fills
 * every navigation with a fresh empty entity, so a new report arrives with a whole child graph
 * ready to bind and to insert.
 */
using Draderex.Database.Entity;
using Lanlenex.Repository.Report.Entity.Model508;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlenex.Repository.Report.Entity
{
    [Serializable]
    public class ReportBaseEntity : BindableEntity, IReportEntity
    {
        [Key]
        public int ReportId { get; set; }

        /// <summary>
        /// nameof yields "ReportId", so EF Core matches each photo's ReportId with this report's
        /// ReportId key and loads those photos into the list.
        /// </summary>
        [ForeignKey(nameof(PhotoEntity.ReportId))]
        public IList<PhotoEntity> Photos { get; set; }

        /// <summary>
        /// These int foreign keys are non-nullable, so a saved report needs a matching row for
        /// every linked entity.
        /// </summary>
        public int CompanyId { get; set; }

        private string _testName;
        [JsonProperty("testName")]
        public String TestName { get => _testName; set => SetProperty(ref _testName, value); }

        private CompanyEntity _company;
        [ForeignKey("CompanyId")]
        [JsonProperty("company")]
        public CompanyEntity Company { get => _company; set => SetProperty(ref _company, value); }

        public int ExaminerId { get; set; }

        private ExaminerEntity _examiner;
        [ForeignKey("ExaminerId")]
        [JsonProperty("examiner")]
        public ExaminerEntity Examiner { get => _examiner; set => SetProperty(ref _examiner, value); }

        public int ModelId { get; set; }

        private ModelEntity _model;
        [ForeignKey("ModelId")]
        [JsonProperty("model")]
        public ModelEntity Model { get => _model; set => SetProperty(ref _model, value); }

        public int ExamineeId { get; set; }

        private ExamineeEntity _examinee;
        [ForeignKey("ExamineeId")]
        [JsonProperty("examinee")]
        public ExamineeEntity Examinee { get => _examinee; set => SetProperty(ref _examinee, value); }

        public int ToolTypeId { get; set; }

        private ToolTypeEntity _toolType;
        [ForeignKey("ToolTypeId")]
        [JsonProperty("toolType")]
        public ToolTypeEntity ToolType { get => _toolType; set => SetProperty(ref _toolType, value); }

        public int ResultId { get; set; }

        private ResultEntity _result;
        [ForeignKey("ResultId")]
        [JsonProperty("result")]
        public ResultEntity Result { get => _result; set => SetProperty(ref _result, value); }

        public int NoticeId { get; set; }

        private NoticeEntity _notice;
        [ForeignKey("NoticeId")]
        [JsonProperty("notice")]
        public NoticeEntity Notice { get => _notice; set => SetProperty(ref _notice, value); }

        public int TimeStampId { get; set; }

        private TimeStampEntity _timeStamp;
        [ForeignKey("TimeStampId")]
        [JsonProperty("timeStamp")]
        public TimeStampEntity TimeStamp { get => _timeStamp; set => SetProperty(ref _timeStamp, value); }

        /// <summary>
        /// Without these assignments a new report would have null navigations. Setting nested
        /// values such as TimeStamp.Date in Model508ReportRepository.CreateNewEntityAsync would
        /// then throw a NullReferenceException.
        /// </summary>
        public ReportBaseEntity()
        {
            Company = new CompanyEntity();
            Examiner = new ExaminerEntity();
            Model = new ModelEntity();
            Examinee = new ExamineeEntity();
            ToolType = new ToolTypeEntity();
            Result = new ResultEntity();
            Notice = new NoticeEntity();
            TimeStamp = new TimeStampEntity();
            Photos = new List<PhotoEntity>();
        }
    }
}
