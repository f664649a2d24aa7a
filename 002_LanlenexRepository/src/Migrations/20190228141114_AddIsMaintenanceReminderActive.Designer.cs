using Lanlenex.Repository.Main.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.Internal;
using System;

namespace Lanlenex.Repository.Migrations
{
    [DbContext(typeof(LanlenexDataContext))]
    [Migration("20190228141114_AddIsMaintenanceReminderActive")]
    partial class AddIsMaintenanceReminderActive
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "2.0.3-rtm-10026");

            modelBuilder.Entity("Lanlenex.Repository.Device.Entity.MachineMetaEntity", b =>
                {
                    b.Property<int>("MachineMetaId")
                        .ValueGeneratedOnAdd();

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

                    b.HasIndex("Model430Id");

                    b.HasIndex("Model508Id");

                    b.ToTable("Recipes");
                });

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

                    b.Property<DateTime>("UpdatedAt");

                    b.HasKey("Model430Id");

                    b.ToTable("Model430Entity");
                });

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

                    b.HasIndex("ReportId");

                    b.ToTable("PhotoEntity");
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ReportBaseEntity", b =>
                {
                    b.Property<int>("ReportId")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("CompanyId");

                    b.Property<DateTime>("CreatedAt");

                    b.Property<string>("Discriminator")
                        .IsRequired();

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

                    b.HasIndex("CompanyId");

                    b.HasIndex("ExamineeId");

                    b.HasIndex("ExaminerId");

                    b.HasIndex("ModelId");

                    b.HasIndex("NoticeId");

                    b.HasIndex("ResultId");

                    b.HasIndex("TimeStampId");

                    b.HasIndex("ToolTypeId");

                    b.ToTable("Reports");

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

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model430.Model430ReportEntity", b =>
                {
                    b.HasBaseType("Lanlenex.Repository.Report.Entity.ReportBaseEntity");

                    b.Property<int>("LoadSetId");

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
                    b.HasOne("Lanlenex.Repository.Report.Entity.ReportBaseEntity")
                        .WithMany("Photos")
                        .HasForeignKey("ReportId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.ReportBaseEntity", b =>
                {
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

                    b.HasOne("Lanlenex.Repository.Report.Entity.Model430.Model430GeneralEntity", "General")
                        .WithMany()
                        .HasForeignKey("Model430GeneralId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Lanlenex.Repository.Report.Entity.Model508.Model508ReportEntity", b =>
                {
                    b.HasOne("Lanlenex.Repository.Report.Entity.Model508.Model508GeneralEntity", "General")
                        .WithMany()
                        .HasForeignKey("Model508GeneralId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
