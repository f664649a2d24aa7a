/*
 * Describes to Entity Framework Core the full data model that holds once this migration is
 * applied: every entity's columns, keys, indexes, table names and relationships. BuildTargetModel
 * first declares each entity's scalar properties, key, indexes and table. Later Entity calls reuse
 * the same entity names to add foreign-key relationships, and EF merges them into the entities
 * already declared. Entities are referenced by name strings rather than CLR types, so this model
 * description stays fixed even if the entity classes change later. Up and Down are empty, so this
 * migration changes no tables.
 */
using System;
using Lanlenex.Repository.Device.Entity;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Recipe.Entity;
using Lanlenex.Repository.Report.Entity;
using Lanlenex.Repository.Session.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Lanlenex.Repository.Migrations
{
    /// <summary>
    /// DbContext binds this migration to LanlenexDataContext, so migration tooling for that context
    /// picks it up. The Migration attribute supplies the id that EF stores in its history table and
    /// uses to order migrations.
    /// </summary>
    [DbContext(typeof(LanlenexDataContext))]
    [Migration("20190206124348_DataTypeChangeForPressureAndTime")]
    public class DataTypeChangeForPressureAndTime : Migration
    {
        /// <summary>
        /// No schema operations are issued here. Applying the migration still records its id in the
        /// migrations history table, so later migrations are ordered after it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        /// <summary>
        /// Reverting runs no operations either; only the history entry for this id is removed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }

        /// <summary>
        /// Declares the target model as data only. Nothing here runs SQL; EF tooling reads it to
        /// know the schema state this migration leaves behind.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Stamps the model with the EF Core version that produced it.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // MachineMetaEntity is stored in the DeviceMetaItems table rather than a table named
            // after the class, so queries and raw SQL must use that table name.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.MachineMetaEntity", b =>
                {
                    // ValueGeneratedOnAdd lets the database assign the key on insert. New rows
                    // should leave MachineMetaId at its default, and EF reads the generated value
                    // back after saving.
                    b.Property<int>("MachineMetaId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("IpAddress");

                    b.Property<string>("Model");

                    b.Property<string>("Name");

                    b.Property<string>("Password");

                    b.Property<bool>("Selected");

                    b.Property<string>("Serial");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("MachineMetaId");

                    b.ToTable("DeviceMetaItems");
                });

            // Both model references are nullable int columns. A recipe can therefore point at a
            // Model430 row, a Model508 row, both or neither; the schema itself does not tie the
            // choice to ModelType.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.RecipeEntity", b =>
                {
                    b.Property<int>("RecipeId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<int?>("Model430Id");

                    b.Property<int?>("Model508Id");

                    b.Property<int>("ModelType");

                    b.Property<string>("Name");

                    b.Property<bool>("Selected");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("RecipeId");

                    // Indexes on the two foreign-key columns speed up lookups and joins from a
                    // recipe to its model settings.
                    b.HasIndex("Model430Id");

                    b.HasIndex("Model508Id");

                    b.ToTable("Recipes");
                });

            // Model430 settings live in a table named after the class itself, unlike Recipes or
            // DeviceMetaItems.
            modelBuilder.Entity("Lanlenex.Repository.Recipe.Entity.Model430Entity", b =>
                {
                    b.Property<int>("Model430Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AutoTurn");

                    b.Property<bool>("AutomaticCutthroughSearch");

                    b.Property<DateTime>("CreatedAt");

                    // Fractional settings such as DistanceOfCuts and Power are float, while counts
                    // and SpeedInMMs are whole numbers stored as int.
                    b.Property<float>("DistanceOfCuts");

                    b.Property<int>("NumberOfCuts");

                    b.Property<float>("Power");

                    b.Property<int>("SpeedInMMs");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("Model430Id");

                    b.ToTable("Model430Entity");
                });

            // Model508 settings mix float columns (BlowingTime, TubePressure) with a double column
            // (VibrationIntensity) and an int column (SteelshotAmount). Code that copies values
            // between them must respect each width.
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

            // Company data for a report lives in its own table, keyed by CompanyId, which
            // ReportEntity references.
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

            // Examinee rows hold descriptive text about the tested material and are stored in
            // ReportExaminees.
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

            // GeneralEntity keeps CountOfCuts as a string column, while the cut dimensions, power
            // and speed are float columns.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.GeneralEntity", b =>
                {
                    b.Property<int>("GeneralId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CountOfCuts");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<float>("DistanceOfCuts");

                    b.Property<float>("LengthOfCuts");

                    b.Property<float>("Power");

                    b.Property<float>("SpeedInMm");

                    b.Property<string>("TestName");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("GeneralId");

                    b.ToTable("ReportGenerals");
                });

            // The key property is named LoadSetId, not LightLoadSetId. ReportEntity's foreign key
            // and index use that same name.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.LightLoadSetEntity", b =>
                {
                    // The five serial numbers are separate nullable string columns, not a child
                    // table, so a load set holds at most five.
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

            // PhotoEntity is keyed by GalleryId. ReportId is a required int, so every photo must
            // belong to exactly one report.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.PhotoEntity", b =>
                {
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

                    // The ReportId index supports loading a report's Photos collection, which is
                    // configured further down.
                    b.HasIndex("ReportId");

                    b.ToTable("PhotoEntity");
                });

            // A report is a hub row. Each of its ten int foreign keys points at one row in a
            // separate table, and every key is indexed, as declared below.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ReportEntity", b =>
                {
                    b.Property<int>("ReportId")
                        .ValueGeneratedOnAdd();

                    // These foreign keys are non-nullable ints, so a report cannot be saved
                    // without a valid row behind each of them.
                    b.Property<int>("CompanyId");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<int>("ExamineeId");

                    b.Property<int>("ExaminerId");

                    b.Property<int>("GeneralId");

                    b.Property<int>("LoadSetId");

                    b.Property<int>("ModelId");

                    b.Property<int>("NoticeId");

                    b.Property<int>("ResultId");

                    b.Property<int>("TimeStampId");

                    b.Property<int>("ToolTypeId");

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("ReportId");

                    b.HasIndex("CompanyId");

                    b.HasIndex("ExamineeId");

                    b.HasIndex("ExaminerId");

                    b.HasIndex("GeneralId");

                    b.HasIndex("LoadSetId");

                    b.HasIndex("ModelId");

                    b.HasIndex("NoticeId");

                    b.HasIndex("ResultId");

                    b.HasIndex("TimeStampId");

                    b.HasIndex("ToolTypeId");

                    b.ToTable("Reports");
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

            // Date and time of day are stored as separate columns: a DateTime for Date and a
            // TimeSpan for Time.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.TimeStampEntity", b =>
                {
                    b.Property<int>("TimeStampId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreatedAt");

                    b.Property<DateTime>("Date");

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

            // Sessions store an expiry timestamp and an IsActive flag side by side. The schema
            // does not link the two.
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

            // The recipe relationships use WithMany() with no argument, so Model430Entity and
            // Model508Entity have no collection of recipes. No OnDelete is given, so EF's default
            // for optional relationships applies.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.RecipeEntity", b =>
                {
                    // Model430 is the reference navigation on RecipeEntity, backed by the nullable
                    // Model430Id column.
                    b.HasOne("Lanlenex.Repository.Recipe.Entity.Model430Entity", "Model430")
                        .WithMany()
                        .HasForeignKey("Model430Id");

                    // Model508 follows the same optional pattern through Model508Id. A Model508
                    // row can be shared by many recipes.
                    b.HasOne("Lanlenex.Repository.Recipe.Entity.Model508Entity", "Model508")
                        .WithMany()
                        .HasForeignKey("Model508Id");
                });

            // The relationship is configured from the photo side. Photos has no navigation back to
            // its report, and the report side exposes a Photos collection.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.PhotoEntity", b =>
                {
                    // Cascade delete means that deleting a report also deletes every PhotoEntity
                    // row whose ReportId matches it.
                    b.HasOne("Lanlenex.Repository.Report.Entity.ReportEntity")
                        .WithMany("Photos")
                        .HasForeignKey("ReportId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Every report relationship is required and cascades from the referenced row to the
            // report. For example, deleting one CompanyEntity that two reports point at deletes
            // both reports, and through the cascade above, all of their photos.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ReportEntity", b =>
                {
                    // Company is the report's navigation to its company row. WithMany() gives
                    // CompanyEntity no collection of reports.
                    b.HasOne("Lanlenex.Repository.Report.Entity.CompanyEntity", "Company")
                        .WithMany()
                        .HasForeignKey("CompanyId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Examinee and Examiner rows can be shared by many reports. Deleting either
                    // removes every report that references it.
                    b.HasOne("Lanlenex.Repository.Report.Entity.ExamineeEntity", "Examinee")
                        .WithMany()
                        .HasForeignKey("ExamineeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.ExaminerEntity", "Examiner")
                        .WithMany()
                        .HasForeignKey("ExaminerId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a GeneralEntity or a light load set row removes every report that
                    // references it.
                    b.HasOne("Lanlenex.Repository.Report.Entity.GeneralEntity", "General")
                        .WithMany()
                        .HasForeignKey("GeneralId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.LightLoadSetEntity", "LoadSet")
                        .WithMany()
                        .HasForeignKey("LoadSetId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The same cascade applies to the report model row. Deleting it deletes
                    // dependent reports rather than setting their ModelId to null, which a
                    // non-nullable int column could not hold anyway.
                    b.HasOne("Lanlenex.Repository.Report.Entity.ModelEntity", "Model")
                        .WithMany()
                        .HasForeignKey("ModelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Notice, Result, TimeStamp and ToolType follow the same required, cascading
                    // pattern. Removing any of these rows removes every report that references it.
                    b.HasOne("Lanlenex.Repository.Report.Entity.NoticeEntity", "Notice")
                        .WithMany()
                        .HasForeignKey("NoticeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Lanlenex.Repository.Report.Entity.ResultEntity", "Result")
                        .WithMany()
                        .HasForeignKey("ResultId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // TimeStamp rows are referenced by id, so one timestamp row could back several
                    // reports, and deleting it removes all of them.
                    b.HasOne("Lanlenex.Repository.Report.Entity.TimeStampEntity", "TimeStamp")
                        .WithMany()
                        .HasForeignKey("TimeStampId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // ToolType closes the ten report relationships. Each ReportEntity foreign key
                    // declared above now has a matching navigation and delete rule.
                    b.HasOne("Lanlenex.Repository.Report.Entity.ToolTypeEntity", "ToolType")
                        .WithMany()
                        .HasForeignKey("ToolTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
