/*
 * Adds a non-null integer Unit column to the Model430Entity table, and removes it again on
 * rollback, as an Entity Framework Core migration bound to LanlenexDataContext. Up and Down are
 * the two directions the migrator runs, and Down must undo exactly what Up does so that the schema
 * returns to its prior shape. BuildTargetModel does not touch the database. It rebuilds, through
 * string entity names, the full model as it stands once this migration has run, including the new
 * Unit property. All entity definitions come first and all relationships after, so each type a
 * relationship names has already been declared.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Lanlenex.Repository.Main.Context;

namespace Lanlenex.Repository.Migrations
{
    /// <summary>
    /// These attributes tie the migration to LanlenexDataContext and give its id. The id's
    /// timestamp prefix sets the order in which migrations run.
    /// </summary>
    [DbContext(typeof(LanlenexDataContext))]
    [Migration("20191111130029_Add.Unit")]
    public class AddUnit : Migration
    {
        /// <summary>
        /// Runs when the database moves forward past this migration. It changes only the one table
        /// and leaves every other table in the target model as it is.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is not nullable, existing rows need a value, and defaultValue 0
            // supplies it. A table that already holds 12 rows gets Unit = 0 on all 12, so adding
            // the non-null column does not fail on rows that have no value.
            migrationBuilder.AddColumn<int>(
                name: "Unit",
                table: "Model430Entity",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Runs when the database is rolled back below this migration, reversing Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored Unit value. Migrating Up again brings the
            // rows back with 0, not with their earlier values.
            migrationBuilder.DropColumn(
                name: "Unit",
                table: "Model430Entity");
        }

        /// <summary>
        /// Describes the model after this migration in the builder's string-based form, so it does
        /// not depend on the entity classes as they exist in code. EF Core reads it as this
        /// migration's target model.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records which EF Core build produced the model. It is metadata and creates no
            // schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // Each entity type is named by its full type name as a string. Its block lists the
            // properties, then the key, then the table name.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.MachineMetaEntity", b =>
                {
                    // ValueGeneratedOnAdd on the int key means the database supplies the id when a
                    // row is inserted. New entities are therefore saved with the key left at its
                    // default, and the same holds for every other key marked this way below.
                    b.Property<int>("MachineMetaId")
                        .ValueGeneratedOnAdd();

                    // Every entity in this model carries CreatedAt and UpdatedAt as non-null
                    // DateTime columns. No default value is configured here, so whatever saves the
                    // entity must set them.
                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("IpAddress");

                    b.Property<bool>("IsMaintenanceReminderActive");

                    b.Property<string>("Model");

                    b.Property<string>("Name");

                    b.Property<string>("Password");

                    b.Property<bool>("Selected");

                    b.Property<string>("Serial");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("MachineMetaId");

                    b.ToTable("DeviceMetaItems");
                });

            // A recipe points to at most one Model430 settings row and one Model508 settings row
            // through the two nullable ids below. The relationships themselves are wired in the
            // second half of the model.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.RecipeEntity", b =>
                {
                    b.Property<int>("RecipeId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    // int? makes the column nullable, so a recipe can have no Model430 settings.
                    // Model508Id just below works the same way.
                    b.Property<int?>("Model430Id");

                    b.Property<int?>("Model508Id");

                    b.Property<int>("ModelType");

                    b.Property<string>("Name");

                    b.Property<bool>("Selected");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("RecipeId");

                    // The indexes on the two foreign key columns let lookups from a settings row
                    // back to its recipes use the index rather than scan the whole Recipes table.
                    b.HasIndex("Model430Id");

                    b.HasIndex("Model508Id");

                    b.ToTable("Recipes");
                });

            // This is the table Up alters. Its property list must include the new column for the
            // target model to match the schema after Up has run.
            modelBuilder.Entity("Lanlenex.Repository.Recipe.Entity.Model430Entity", b =>
                {
                    b.Property<int>("Model430Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AutoTurn");

                    b.Property<bool>("AutomaticCutthroughSearch");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<float>("DistanceOfCuts");

                    b.Property<int>("NumberOfCuts");

                    b.Property<float>("Power");

                    b.Property<int>("SpeedInMMs");

                    // This property matches the column added in Up. Its plain int type, with no
                    // nullable marker, agrees with nullable: false there.
                    b.Property<int>("Unit");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("Model430Id");

                    // The table name equals the entity's short name, which is the name Up and Down
                    // pass as their table argument.
                    b.ToTable("Model430Entity");
                });

            // Holds the settings of the second device model in the same shape as Model430Entity: a
            // generated int key, timestamps and typed value columns.
            modelBuilder.Entity("Lanlenex.Repository.Recipe.Entity.Model508Entity", b =>
                {
                    b.Property<int>("Model508Id")
                        .ValueGeneratedOnAdd();

                    b.Property<float>("BlowingTime");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<int>("SteelshotAmount");

                    b.Property<float>("TubePressure");

                    b.Property<DateTime>("UpdatedAt");

                    b.Property<double>("VibrationIntensity");

                    b.HasKey("Model508Id");

                    b.ToTable("Model508Entity");
                });

            // Certificates, companies, examinees, examiners, load sets, models, notices, results,
            // timestamps and tool types, declared from here on, are each their own table with a
            // generated int key. Reports refer to most of them by id.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.CertificateEntity", b =>
                {
                    b.Property<int>("CertificateId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<DateTime>("Date");

                    b.Property<string>("Description");

                    b.Property<string>("Model");

                    b.Property<string>("Source");

                    b.Property<string>("Title");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("CertificateId");

                    b.ToTable("Certificates");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.CompanyEntity", b =>
                {
                    b.Property<int>("CompanyId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Country");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("Name");

                    b.Property<string>("Place");

                    b.Property<string>("Plz");

                    b.Property<string>("Street");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("CompanyId");

                    b.ToTable("CompanyEntity");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ExamineeEntity", b =>
                {
                    b.Property<int>("ExamineeId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("Description");

                    b.Property<string>("Material");

                    b.Property<string>("MaterialNumber");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("ExamineeId");

                    b.ToTable("ReportExaminees");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ExaminerEntity", b =>
                {
                    b.Property<int>("ExaminerId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("FamilyName");

                    b.Property<string>("FirstName");

                    b.Property<string>("PersonalId");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("ExaminerId");

                    b.ToTable("ExaminerEntity");
                });

            // The key is named LoadSetId although the entity is LightLoadSetEntity.
            // Model430ReportEntity's LoadSetId foreign key points at this key.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.LightLoadSetEntity", b =>
                {
                    b.Property<int>("LoadSetId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CertificationNumber");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("SerialNumber1");

                    b.Property<string>("SerialNumber2");

                    b.Property<string>("SerialNumber3");

                    b.Property<string>("SerialNumber4");

                    b.Property<string>("SerialNumber5");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("LoadSetId");

                    b.ToTable("ReportLoadSets");
                });

            // Both general-settings entities use GeneralId as their key. They map to separate
            // tables, so the same id value can exist in each without conflict.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model430.Model430GeneralEntity", b =>
                {
                    b.Property<int>("GeneralId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CountOfCuts");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<float>("DistanceOfCuts");

                    b.Property<float>("LengthOfCuts");

                    b.Property<float>("Power");

                    b.Property<float>("SpeedInMm");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("GeneralId");

                    b.ToTable("Model430ReportGenerals");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model508.Model508GeneralEntity", b =>
                {
                    b.Property<int>("GeneralId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Accessories");

                    b.Property<double>("BlowingAngle");

                    b.Property<double>("BlowingDistance");

                    b.Property<double>("BlowingTime");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("Steelshot");

                    b.Property<int>("SteelshotAmount");

                    b.Property<double>("TubePressureActual");

                    b.Property<double>("TubePressureTarget");

                    b.Property<DateTime>("UpdatedAt");

                    b.Property<double>("VibrationIntensity");

                    b.HasKey("GeneralId");

                    b.ToTable("Model508ReportGenerals");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ModelEntity", b =>
                {
                    b.Property<int>("ModelId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CertificationNumber");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("Name");

                    b.Property<string>("SerialNumber");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("ModelId");

                    b.ToTable("ReportModels");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.NoticeEntity", b =>
                {
                    b.Property<int>("NoticeId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("Notice");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("NoticeId");

                    b.ToTable("ReportNotices");
                });

            // Photos belong to a report. ReportId is a required int, and the relationship near the
            // end of the model makes deleting a report cascade to its photos.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.PhotoEntity", b =>
                {
                    // The key is named GalleryId. Queries by key must use this name.
                    b.Property<int>("GalleryId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<DateTime>("Date");

                    b.Property<string>("Description");

                    b.Property<int>("ReportId");

                    b.Property<string>("Source");

                    b.Property<string>("Title");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("GalleryId");

                    // Indexes the foreign key to reports, so loading a report's Photos collection
                    // can look rows up by ReportId through the index.
                    b.HasIndex("ReportId");

                    b.ToTable("PhotoEntity");
                });

            // This is the base of the report hierarchy. The two derived report types declared
            // later reuse its key and columns and add their own.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ReportBaseEntity", b =>
                {
                    b.Property<int>("ReportId")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CompanyId");

                    b.Property<DateTime>("CreatedAt");

                    // IsRequired makes the discriminator column non-null, so every row must state
                    // which report type it is read as.
                    b.Property<string>("Discriminator")
                        .IsRequired();

                    // Each of these ids is a required int. A report therefore cannot be saved
                    // without a company, examinee, examiner, model, notice, result, timestamp and
                    // tool type row to point at.
                    b.Property<int>("ExamineeId");

                    b.Property<int>("ExaminerId");

                    b.Property<int>("ModelId");

                    b.Property<int>("NoticeId");

                    b.Property<int>("ResultId");

                    b.Property<string>("TestName");

                    b.Property<int>("TimeStampId");

                    b.Property<int>("ToolTypeId");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("ReportId");

                    // There is one index per foreign key column, matching the eight relationships
                    // configured further down.
                    b.HasIndex("CompanyId");

                    b.HasIndex("ExamineeId");

                    b.HasIndex("ExaminerId");

                    b.HasIndex("ModelId");

                    b.HasIndex("NoticeId");

                    b.HasIndex("ResultId");

                    b.HasIndex("TimeStampId");

                    b.HasIndex("ToolTypeId");

                    b.ToTable("Reports");

                    // Rows whose discriminator holds ReportBaseEntity are materialized as the base
                    // type. The derived types register their own discriminator values below.
                    b.HasDiscriminator<string>("Discriminator").HasValue("ReportBaseEntity");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ResultEntity", b =>
                {
                    b.Property<int>("ResultId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<bool>("IsOk");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("ResultId");

                    b.ToTable("ReportResults");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.TimeStampEntity", b =>
                {
                    b.Property<int>("TimeStampId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<DateTime>("Date");

                    // Date and Time are held in separate columns of this row, one as a DateTime
                    // and one as a TimeSpan.
                    b.Property<TimeSpan>("Time");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("TimeStampId");

                    b.ToTable("ReportTimeStamps");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ToolTypeEntity", b =>
                {
                    b.Property<int>("ToolTypeId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CertificationNumber");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("SerialNumber");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("ToolTypeId");

                    b.ToTable("ReportToolTypes");
                });

            modelBuilder.Entity("Lanlenex.Repository.Session.Entity.SessionEntity", b =>
                {
                    b.Property<int>("SessionId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<DateTime>("Expires");

                    b.Property<bool>("IsActive");

                    b.Property<string>("Name");

                    b.Property<string>("ServerAddress");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("SessionId");

                    b.ToTable("Sessions");
                });

            // HasBaseType makes this a ReportBaseEntity, so it inherits the report key and the
            // eight base foreign keys. It adds only the load set id and the general settings id.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model430.Model430ReportEntity", b =>
                {
                    b.HasBaseType("Lanlenex.Repository.Report.Entity.ReportBaseEntity");

                    b.Property<int>("LoadSetId");

                    b.Property<int>("Model430GeneralId");

                    b.HasIndex("LoadSetId");

                    b.HasIndex("Model430GeneralId");

                    b.ToTable("Model430ReportEntity");

                    // Rows whose discriminator holds Model430ReportEntity are loaded as this type.
                    // HasDiscriminator without arguments reuses the base type's Discriminator
                    // column.
                    b.HasDiscriminator().HasValue("Model430ReportEntity");
                });

            // This is the second derived report type. Its two check counters are strings, and its
            // only extra relationship is to Model508GeneralEntity.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model508.Model508ReportEntity", b =>
                {
                    b.HasBaseType("Lanlenex.Repository.Report.Entity.ReportBaseEntity");

                    b.Property<string>("ChecksSinceLastTubeChange");

                    b.Property<string>("ChecksTotal");

                    b.Property<int>("Model508GeneralId");

                    b.HasIndex("Model508GeneralId");

                    b.ToTable("Model508ReportEntity");

                    b.HasDiscriminator().HasValue("Model508ReportEntity");
                });

            // Relationships are configured in a second pass over the same entity names. These two
            // set no OnDelete, and their nullable keys make both links optional.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.RecipeEntity", b =>
                {
                    // WithMany() with no name means a settings row has no collection navigating
                    // back to its recipes. The navigation exists only on RecipeEntity, as Model430
                    // here and Model508 below.
                    b.HasOne("Lanlenex.Repository.Recipe.Entity.Model430Entity", "Model430")
                        .WithMany()
                        .HasForeignKey("Model430Id");

                    b.HasOne("Lanlenex.Repository.Recipe.Entity.Model508Entity", "Model508")
                        .WithMany()
                        .HasForeignKey("Model508Id");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.PhotoEntity", b =>
                {
                    // HasOne without a navigation name gives a photo no property for its report,
                    // while WithMany("Photos") gives the report a Photos collection. Cascade
                    // removes a report's photos when the report is deleted.
                    b.HasOne("Lanlenex.Repository.Report.Entity.ReportBaseEntity")
                        .WithMany("Photos")
                        .HasForeignKey("ReportId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ReportBaseEntity", b =>
                {
                    // Cascade runs from the referenced row to the report, so deleting a company
                    // deletes every report that points to it. Each of the other seven links below
                    // behaves the same way for its own table.
                    b.HasOne("Lanlenex.Repository.Report.Entity.CompanyEntity", "Company")
                        .WithMany()
                        .HasForeignKey("CompanyId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.ExamineeEntity", "Examinee")
                        .WithMany()
                        .HasForeignKey("ExamineeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.ExaminerEntity", "Examiner")
                        .WithMany()
                        .HasForeignKey("ExaminerId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.ModelEntity", "Model")
                        .WithMany()
                        .HasForeignKey("ModelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.NoticeEntity", "Notice")
                        .WithMany()
                        .HasForeignKey("NoticeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.ResultEntity", "Result")
                        .WithMany()
                        .HasForeignKey("ResultId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.TimeStampEntity", "TimeStamp")
                        .WithMany()
                        .HasForeignKey("TimeStampId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.ToolTypeEntity", "ToolType")
                        .WithMany()
                        .HasForeignKey("ToolTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model430.Model430ReportEntity", b =>
                {
                    // Deleting a load set or a Model430 general row deletes the Model430 reports
                    // that reference it, by the same cascade rule as the base links.
                    b.HasOne("Lanlenex.Repository.Report.Entity.LightLoadSetEntity", "LoadSet")
                        .WithMany()
                        .HasForeignKey("LoadSetId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.Model430.Model430GeneralEntity", "General")
                        .WithMany()
                        .HasForeignKey("Model430GeneralId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model508.Model508ReportEntity", b =>
                {
                    // The same cascade applies to Model508 reports: removing a
                    // Model508GeneralEntity row removes the reports linked to it.
                    b.HasOne("Lanlenex.Repository.Report.Entity.Model508.Model508GeneralEntity", "General")
                        .WithMany()
                        .HasForeignKey("Model508GeneralId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
