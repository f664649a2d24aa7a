/*
 * Entity Framework Core context with one DbSet per table, built on BaseContext with the name
 * lanlenex.db. By EF Core convention each DbSet property name becomes its table name, so the
 * recorded model has tables such as DeviceMetaItems and ReportLoadSets. OnModelCreating overrides
 * that convention for two entities.
 */
using Draderex.Database.Context;
using Lanlenex.Repository.Device.Entity;
using Lanlenex.Repository.Recipe.Entity;
using Lanlenex.Repository.Report.Entity;
using Lanlenex.Repository.Report.Entity.Model430;
using Lanlenex.Repository.Report.Entity.Model508;
using Lanlenex.Repository.Session.Entity;
using Microsoft.EntityFrameworkCore;

namespace Lanlenex.Repository.Main.Context
{
	public class LanlenexDataContext : BaseContext
	{
        /// <summary>
        /// The table name comes from each property name here, so renaming a property renames its
        /// table in the next migration.
        /// </summary>
        public DbSet<MachineMetaEntity> DeviceMetaItems { get; set; }
        public DbSet<MachineDetailEntity> MachineDetails { get; set; }
        public DbSet<RecipeEntity> Recipes { get; set; }

        /// <summary>
        /// The three report sets share one Reports table. The recorded model maps both model report
        /// types as subtypes of ReportBaseEntity, told apart by a Discriminator column.
        /// </summary>
        public DbSet<ReportBaseEntity> Reports { get; set; }
        public DbSet<Model430ReportEntity> Model430Reports { get; set; }
        public DbSet<Model508ReportEntity> Model508Reports { get; set; }

        /// <summary>
        /// Companies and examiners keep the tables that the migrations named after their classes.
        /// </summary>
        public DbSet<CompanyEntity> ReportCompanies { get; set; }
        public DbSet<ExaminerEntity> ReportExaminers { get; set; }
        public DbSet<ModelEntity> ReportModels { get; set; }
        public DbSet<ExamineeEntity> ReportExaminees { get; set; }
        public DbSet<ToolTypeEntity> ReportToolTypes { get; set; }
        public DbSet<LightLoadSetEntity> ReportLoadSets { get; set; }
        public DbSet<Model430GeneralEntity> Model430ReportGenerals { get; set; }
        public DbSet<Model508GeneralEntity> Model508ReportGenerals { get; set; }
        public DbSet<ResultEntity> ReportResults { get; set; }
        public DbSet<NoticeEntity> ReportNotices { get; set; }
        public DbSet<TimeStampEntity> ReportTimeStamps { get; set; }


        public DbSet<SessionEntity> Sessions { get; set; }
        public DbSet<CertificateEntity> Certificates { get; set; }

        /// <summary>
        /// This parameterless constructor lets the EF Core design-time tools create the context
        /// directly.
        /// </summary>
        public LanlenexDataContext() : base("lanlenex.db")
        { }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Base configuration runs first, so the two ToTable calls below come after anything it
            // sets and win where they overlap.
            base.OnModelCreating(modelBuilder);
            modelBuilder.Entity<CompanyEntity>().ToTable("CompanyEntity");
            modelBuilder.Entity<ExaminerEntity>().ToTable("ExaminerEntity");
        }
    }
}
