/*
 * Repository for model 430 reports, tied to the context's Model430Reports set.
 * CreateNewEntityAsync adds a report with a given test name and the current date and time inside a
 * database transaction. GetResolvedEntitiesAsync loads all reports with their related entities in
 * one query, newest CreatedAt first. Unlike the base reads, it lets exceptions reach the caller.
 */
using Draderex.Database.Repository;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Draderex.Repository;
using Lanlenex.Repository.Report.Entity.Model430;
using Lanlenex.Repository.Info;
using Lanlenex.Repository.Report.Entity;
using Draderex.Database.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Lanlenex.Repository.Report.Entity.Model430
{
    public class Model430ReportRepository : BaseRepository<LanlenexDataContext, Model430ReportEntity>, IReportRepository<Model430ReportEntity>
    {
        public Model430ReportRepository(LanlenexDataContext context) : base(context)
        {
        }

        protected override void OnInitItems(ref DbSet<Model430ReportEntity> items)
        {
            items = DbContext.Model430Reports;
        }

        public async Task<AddEntityEventArgs<Model430ReportEntity>> CreateNewEntityAsync(string name)
        {
            var result = new AddEntityEventArgs<Model430ReportEntity>();
            using (var transaction = await DbContext.Database.BeginTransactionAsync())
            {
                try
                {
                    var model = new Model430ReportEntity
                    {
                        TestName = name
                    };
                    // Relies on a new report already holding a TimeStamp; if it does not, the
                    // exception is caught and the transaction rolls back.
                    model.TimeStamp.Date = DateTime.Now;
                    model.TimeStamp.Time = DateTime.Now.TimeOfDay;
                    // Adding the report also adds new related entities reachable from it, such as
                    // the TimeStamp, so the single save below writes them together inside the
                    // transaction.
                    await DbContext.Model430Reports.AddAsync(model);
                    await DbContext.SaveChangesAsync();
                    result.CreatedEntity = model;
                    result.Success = true;
                    // Commit runs only after the save succeeds. On any exception the transaction
                    // rolls back and the result keeps its defaults: Success false, no Error and no
                    // entity.
                    transaction.Commit();
                }
                catch (Exception)
                {
                    transaction.Rollback();
                }
            }

            return result;
        }

        public async Task<IList<Model430ReportEntity>> GetResolvedEntitiesAsync()
        {
            List<Model430ReportEntity> result = null;
            try
            {
                // Each Include loads one navigation, so callers get related data without more
                // queries. Sorting happens in the database, so reports created at 09:00 and 10:00
                // come back with 10:00 first. A failure is rethrown rather than turned into an
                // empty list.
                result = await DbContext.Model430Reports
                            .Include(entity => entity.Company)
                            .Include(entity => entity.Examiner)
                            .Include(entity => entity.Model)
                            .Include(entity => entity.Examinee)
                            .Include(entity => entity.ToolType)
                            .Include(entity => entity.LoadSet)
                            .Include(entity => entity.General)
                            .Include(entity => entity.Result)
                            .Include(entity => entity.TimeStamp)
                            .Include(entity => entity.Notice)
                            .Include(entity => entity.Photos)
                            .OrderByDescending(entity => entity.CreatedAt)
                            .ToListAsync();

            }

            catch (Exception)
            {
                throw;
            }

            return result;
        }

    }
}
