/*
 * Defines the model 508 report row and its repository. Model508ReportEntity adds a general block
 * and two check counters to the shared report fields. Model508ReportRepository binds the
 * Model508Reports set of LanlenexDataContext to its base class, creates a new report inside a
 * transaction, and loads all reports with their related records.
 */
using Draderex.Database.Context;
using Draderex.Database.Repository;
using Lanlenex.Repository.Draderex.Repository;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Report.Entity;
using Lanlenex.Repository.Report.Entity.Model508;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;

namespace Lanlenex.Repository.Report.Entity.Model508
{
    [Serializable]
    public class Model508ReportEntity : ReportBaseEntity
    {
        public int Model508GeneralId { get; set; }

        private Model508GeneralEntity _general;
        [ForeignKey("Model508GeneralId")]
        [JsonProperty("general")]
        public Model508GeneralEntity General { get => _general; set => SetProperty(ref _general, value); }

        /// <summary>
        /// Both check counters are stored as strings, so they sort and compare as text: "10" comes
        /// before "9" when ordered.
        /// </summary>
        private string _checksSinceLastTubeChange;
        [JsonProperty("checksSinceLastTubeChange")]
        public String ChecksSinceLastTubeChange { get => _checksSinceLastTubeChange; set => SetProperty(ref _checksSinceLastTubeChange, value); }

        private string _checksTotal;
        [JsonProperty("checksTotal")]
        public String ChecksTotal { get => _checksTotal; set => SetProperty(ref _checksTotal, value); }

        /// <summary>
        /// Creates the general block after the base constructor has created the shared child
        /// entities, so CreateNewEntityAsync can insert the whole graph with one add.
        /// </summary>
        public Model508ReportEntity()
        {
            General = new Model508GeneralEntity();
        }

    }

    public class Model508ReportRepository : BaseRepository<LanlenexDataContext, Model508ReportEntity>, IReportRepository<Model508ReportEntity>
    {
        public Model508ReportRepository(LanlenexDataContext context) : base(context)
        {

        }

        protected override void OnInitItems(ref DbSet<Model508ReportEntity> items)
        {
            items = DbContext.Model508Reports;
        }

        public async Task<AddEntityEventArgs<Model508ReportEntity>> CreateNewEntityAsync(string name)
        {
            var result = new AddEntityEventArgs<Model508ReportEntity>();
            // The insert runs in an explicit transaction, so the report and every child row it
            // creates are committed together or not at all.
            using (var transaction = await DbContext.Database.BeginTransactionAsync())
            {
                try
                {
                    var newEntity = new Model508ReportEntity();
                    newEntity.TestName = name;
                    // Date keeps the full current date and time, while Time holds only the time of
                    // day, taken from a second DateTime.Now read.
                    newEntity.TimeStamp.Date = DateTime.Now;
                    newEntity.TimeStamp.Time = DateTime.Now.TimeOfDay;

                    // Adding the report also makes EF Core track the child entities reachable from
                    // it. Company, examiner, model and the others are therefore inserted as new
                    // rows by the same SaveChangesAsync.
                    await DbContext.Model508Reports.AddAsync(newEntity);
                    await DbContext.SaveChangesAsync();

                    result.CreatedEntity = newEntity;
                    result.Success = true;
                    transaction.Commit();
                }
                catch (Exception)
                {
                    // The exception is caught and rolled back without rethrowing. The caller gets
                    // the result with CreatedEntity unset and Success never set to true by this
                    // method, so it must check Success.
                    transaction.Rollback();
                }
            }
            return result;
        }

        /// <summary>
        /// Loads every 508 report with its related records, newest first by CreatedAt. A failed
        /// query throws to the caller.
        /// </summary>
        public async Task<IList<Model508ReportEntity>> GetResolvedEntitiesAsync()
        {
            List<Model508ReportEntity> result = null;
            try
            {
                result = await DbContext.Model508Reports.Include(entity => entity.Company)
                    .Include(entity => entity.Examiner)
                    .Include(entity => entity.Model)
                    .Include(entity => entity.Examinee)
                    .Include(entity => entity.ToolType)
                    .Include(entity => entity.General)
                    .Include(entity => entity.Result)
                    .Include(entity => entity.TimeStamp)
                    .Include(entity => entity.Notice)
                    .Include(entity => entity.Photos)
                    .OrderByDescending(entity=>entity.CreatedAt)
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
