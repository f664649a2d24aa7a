using Lanlenex.Repository.Main.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Lanlenex.Repository.Migrations
{
    [DbContext(typeof(LanlenexDataContext))]
    [Migration("20191112103033_Add.MmmAndMms")]
    partial class AddMmmAndMms
    {
        /// <summary>
        /// Records the full model as it stands after this migration. EF Core compares against it
        /// when the next migration is scaffolded, so it must match the entity classes rather than
        /// be edited by hand.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Marks the EF Core tooling that produced this model; it does not affect the database
            // schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            // The ValueGeneratedOnAdd keys here and in the other entities come from SQLite
            // autoincrement, so inserts must leave the key at 0.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.MachineMetaEntity", b =>
                {
                    b.Property<int>("MachineMetaId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("IpAddress");

                    b.Property<bool>("IsMaintenanceReminderActive");

                    b.Property<string>("Model");

                    b.Property<string>("Name");

                    b.Property<string>("Password");

                    b.Property<bool>("Selected");

                    b.Property<string>("Serial");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("MachineMetaId");

                    b.ToTable("DeviceMetaItems");
                });

            // A recipe points at either a 430 or a 508 settings row. Both keys are nullable, so
            // one of them can stay empty; ModelType records which kind applies.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.RecipeEntity", b =>
                {
                    b.Property<int>("RecipeId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    // The nullable int makes this an optional relationship; the optional
                    // relationship is configured further below.
                    b.Property<int?>("Model430Id");

                    b.Property<int?>("Model508Id");

                    b.Property<int>("ModelType");

                    b.Property<string>("Name");

                    b.Property<bool>("Selected");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("RecipeId");

                    // The foreign-key columns get indexes so lookups from settings back to recipes
                    // avoid a table scan.
                    b.HasIndex("Model430Id");

                    b.HasIndex("Model508Id");

                    b.ToTable("Recipes");
                });

            // Recipe settings for the 430 device. SpeedInMMm and SpeedInMMs are integers here,
            // unlike the float speeds in the report general table.
            modelBuilder.Entity("Lanlenex.Repository.Recipe.Entity.Model430Entity", b =>
                {
                    b.Property<int>("Model430Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AutoTurn");

                    b.Property<bool>("AutomaticCutthroughSearch");

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<float>("DistanceOfCuts");

                    b.Property<int>("NumberOfCuts");

                    b.Property<float>("Power");

                    // Column names are case-sensitive in this model: SpeedInMMm here differs from
                    // SpeedInMmm in the report table.
                    b.Property<int>("SpeedInMMm");

                    b.Property<int>("SpeedInMMs");

                    b.Property<int>("Unit");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("Model430Id");

                    b.ToTable("Model430Entity");
                });

            modelBuilder.Entity("Lanlenex.Repository.Recipe.Entity.Model508Entity", b =>
                {
                    b.Property<int>("Model508Id")
                        .ValueGeneratedOnAdd();

                    b.Property<float>("BlowingTime");

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<int>("SteelshotAmount");

                    b.Property<float>("TubePressure");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.Property<double>("VibrationIntensity");

                    b.HasKey("Model508Id");

                    b.ToTable("Model508Entity");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.CertificateEntity", b =>
                {
                    b.Property<int>("CertificateId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<System.DateTime>("Date");

                    b.Property<string>("Description");

                    b.Property<string>("Model");

                    b.Property<string>("Source");

                    b.Property<string>("Title");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("CertificateId");

                    b.ToTable("Certificates");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.CompanyEntity", b =>
                {
                    b.Property<int>("CompanyId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Country");

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("Name");

                    b.Property<string>("Place");

                    b.Property<string>("Plz");

                    b.Property<string>("Street");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("CompanyId");

                    b.ToTable("CompanyEntity");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ExamineeEntity", b =>
                {
                    b.Property<int>("ExamineeId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("Description");

                    b.Property<string>("Material");

                    b.Property<string>("MaterialNumber");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("ExamineeId");

                    b.ToTable("ReportExaminees");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ExaminerEntity", b =>
                {
                    b.Property<int>("ExaminerId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("FamilyName");

                    b.Property<string>("FirstName");

                    b.Property<string>("PersonalId");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("ExaminerId");

                    b.ToTable("ExaminerEntity");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.LightLoadSetEntity", b =>
                {
                    b.Property<int>("LoadSetId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CertificationNumber");

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("SerialNumber1");

                    b.Property<string>("SerialNumber2");

                    b.Property<string>("SerialNumber3");

                    b.Property<string>("SerialNumber4");

                    b.Property<string>("SerialNumber5");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("LoadSetId");

                    b.ToTable("ReportLoadSets");
                });

            // Report-side 430 parameters. The three speeds sit side by side as floats; rows
            // created before this migration hold 0 in SpeedInMmm and SpeedInMms.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model430.Model430GeneralEntity", b =>
                {
                    b.Property<int>("GeneralId")
                        .ValueGeneratedOnAdd();

                    // CountOfCuts is text here, while NumberOfCuts in the recipe is an int, so
                    // copying between them needs a conversion.
                    b.Property<string>("CountOfCuts");

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<float>("DistanceOfCuts");

                    b.Property<float>("LengthOfCuts");

                    b.Property<float>("Power");

                    b.Property<float>("SpeedInMm");

                    b.Property<float>("SpeedInMmm");

                    b.Property<float>("SpeedInMms");

                    b.Property<System.DateTime>("UpdatedAt");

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

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("Steelshot");

                    b.Property<int>("SteelshotAmount");

                    b.Property<double>("TubePressureActual");

                    b.Property<double>("TubePressureTarget");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.Property<double>("VibrationIntensity");

                    b.HasKey("GeneralId");

                    b.ToTable("Model508ReportGenerals");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ModelEntity", b =>
                {
                    b.Property<int>("ModelId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CertificationNumber");

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("Name");

                    b.Property<string>("SerialNumber");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("ModelId");

                    b.ToTable("ReportModels");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.NoticeEntity", b =>
                {
                    b.Property<int>("NoticeId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("Notice");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("NoticeId");

                    b.ToTable("ReportNotices");
                });

            // A photo always belongs to one report through the required ReportId. Deleting the
            // report deletes its photos; see the cascade below.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.PhotoEntity", b =>
                {
                    b.Property<int>("GalleryId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<System.DateTime>("Date");

                    b.Property<string>("Description");

                    b.Property<int>("ReportId");

                    b.Property<string>("Source");

                    b.Property<string>("Title");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("GalleryId");

                    b.HasIndex("ReportId");

                    b.ToTable("PhotoEntity");
                });

            // Base of a table-per-hierarchy mapping. The 430 and 508 reports share the Reports
            // table, and the Discriminator column names the concrete type of each row.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ReportBaseEntity", b =>
                {
                    b.Property<int>("ReportId")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CompanyId");

                    b.Property<System.DateTime>("CreatedAt");

                    // Required because EF Core reads it to choose which class to materialize. A
                    // row with an unknown value cannot be loaded as any report type.
                    b.Property<string>("Discriminator")
                        .IsRequired();

                    b.Property<int>("ExamineeId");

                    b.Property<int>("ExaminerId");

                    b.Property<int>("ModelId");

                    b.Property<int>("NoticeId");

                    b.Property<int>("ResultId");

                    b.Property<string>("TestName");

                    // Every report requires one row in each referenced table. All these foreign
                    // keys are non-nullable ints, so a report cannot be saved without them.
                    b.Property<int>("TimeStampId");

                    b.Property<int>("ToolTypeId");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("ReportId");

                    b.HasIndex("CompanyId");

                    b.HasIndex("ExamineeId");

                    b.HasIndex("ExaminerId");

                    b.HasIndex("ModelId");

                    b.HasIndex("NoticeId");

                    b.HasIndex("ResultId");

                    b.HasIndex("TimeStampId");

                    b.HasIndex("ToolTypeId");

                    b.ToTable("Reports");

                    // Rows that are only the base type carry this string. The subtypes below use
                    // their own class names.
                    b.HasDiscriminator<string>("Discriminator").HasValue("ReportBaseEntity");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ResultEntity", b =>
                {
                    b.Property<int>("ResultId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<bool>("IsOk");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("ResultId");

                    b.ToTable("ReportResults");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.TimeStampEntity", b =>
                {
                    b.Property<int>("TimeStampId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<System.DateTime>("Date");

                    b.Property<System.TimeSpan>("Time");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("TimeStampId");

                    b.ToTable("ReportTimeStamps");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ToolTypeEntity", b =>
                {
                    b.Property<int>("ToolTypeId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CertificationNumber");

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<string>("SerialNumber");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("ToolTypeId");

                    b.ToTable("ReportToolTypes");
                });

            modelBuilder.Entity("Lanlenex.Repository.Session.Entity.SessionEntity", b =>
                {
                    b.Property<int>("SessionId")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreatedAt");

                    b.Property<System.DateTime>("Expires");

                    b.Property<bool>("IsActive");

                    b.Property<string>("Name");

                    b.Property<string>("ServerAddress");

                    b.Property<System.DateTime>("UpdatedAt");

                    b.HasKey("SessionId");

                    b.ToTable("Sessions");
                });

            // The derived type's columns are added to the base table as nullable columns. The
            // ToTable call names a table that EF Core folds into the hierarchy's table.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model430.Model430ReportEntity", b =>
                {
                    b.HasBaseType("Lanlenex.Repository.Report.Entity.ReportBaseEntity");

                    b.Property<int>("LoadSetId");

                    // Non-nullable in the class, so every 430 report must reference a general row
                    // and a load set.
                    b.Property<int>("Model430GeneralId");

                    b.HasIndex("LoadSetId");

                    b.HasIndex("Model430GeneralId");

                    b.ToTable("Model430ReportEntity");

                    b.HasDiscriminator().HasValue("Model430ReportEntity");
                });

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

            // No OnDelete is given for these optional links. Removing settings rows while recipes
            // still point at them follows EF Core's default for optional relationships.
            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.RecipeEntity", b =>
                {
                    b.HasOne("Lanlenex.Repository.Recipe.Entity.Model430Entity", "Model430")
                        .WithMany()
                        .HasForeignKey("Model430Id");

                    b.HasOne("Lanlenex.Repository.Recipe.Entity.Model508Entity", "Model508")
                        .WithMany()
                        .HasForeignKey("Model508Id");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.PhotoEntity", b =>
                {
                    // The Photos collection on the report has no inverse navigation on
                    // PhotoEntity.
                    b.HasOne("Lanlenex.Repository.Report.Entity.ReportBaseEntity")
                        .WithMany("Photos")
                        .HasForeignKey("ReportId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Each WithMany without a collection means that, at the schema level, several reports
            // may share one company, examinee, examiner and so on.
            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ReportBaseEntity", b =>
                {
                    // Cascade runs from the referenced row to the report. Deleting a shared
                    // company, examiner or other referenced row deletes every report that points
                    // at it, and those reports' photos with them.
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
                    b.HasOne("Lanlenex.Repository.Report.Entity.LightLoadSetEntity", "LoadSet")
                        .WithMany()
                        .HasForeignKey("LoadSetId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a general row also deletes its 430 report, through the same cascade
                    // from referenced row to report.
                    b.HasOne("Lanlenex.Repository.Report.Entity.Model430.Model430GeneralEntity", "General")
                        .WithMany()
                        .HasForeignKey("Model430GeneralId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model508.Model508ReportEntity", b =>
                {
                    // Same cascade for 508 reports: removing a general row removes every report
                    // that references it.
                    b.HasOne("Lanlenex.Repository.Report.Entity.Model508.Model508GeneralEntity", "General")
                        .WithMany()
                        .HasForeignKey("Model508GeneralId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
