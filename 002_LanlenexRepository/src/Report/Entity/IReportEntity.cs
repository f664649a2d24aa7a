/*
 * Contract for a stored test report. It holds a report number, a test name and photos, plus an id
 * and a related entity for each of company, examiner, model, examinee, tool type, result, notice
 * and time stamp. Model430ReportRepository.GetResolvedEntitiesAsync loads these related entities
 * with Include.
 */
using Draderex.Database.Entity;
using System;
using System.Collections.Generic;

namespace Lanlenex.Repository.Report.Entity
{
    public interface IReportEntity : IEntity
    {
        int ReportId { get; set; }
        IList<PhotoEntity> Photos { get; set; }

        string TestName { get; set; }

        // Company
        int CompanyId { get; set; }
        CompanyEntity Company { get; set; }

        // Examiner
        int ExaminerId { get; set; }
        ExaminerEntity Examiner { get; set; }

        // Model
        int ModelId { get; set; }
        ModelEntity Model { get; set; }

        // Examinee
        int ExamineeId { get; set; }
        ExamineeEntity Examinee { get; set; }

        // Tool Type
        int ToolTypeId { get; set; }
        ToolTypeEntity ToolType { get; set; }

        // Result
        int ResultId { get; set; }
        ResultEntity Result { get; set; }

        // Notice
        int NoticeId { get; set; }
        NoticeEntity Notice { get; set; }

        // TimeStamp
        int TimeStampId { get; set; }
        TimeStampEntity TimeStamp { get; set; }

    }
}
