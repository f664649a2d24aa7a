/*
 * Builds the SQLite schema of LanlenexDataContext. First come the standalone tables for companies,
 * devices, examiners, machine settings, report parts and sessions. Then Recipes, which points at
 * the two settings tables, then Reports, which joins the report parts, and last PhotoEntity, which
 * depends on Reports. This order matters because every foreign key names a table that must already
 * exist when its dependent table is created. After all eighteen tables, fourteen non-unique
 * indexes are added on the foreign key columns of PhotoEntity, Recipes and Reports.
 */
using System;
using Lanlenex.Repository.Main.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Lanlenex.Repository.Migrations
{
    [DbContext(typeof(LanlenexDataContext))]
    [Migration("20190214103155_ReportRemodelling")]
    public partial class ReportRemodelling : Migration
    {
        /// <summary>
        /// Up runs when this migration is applied. The DbContext attribute binds it to
        /// LanlenexDataContext, and EF Core records the Migration attribute's id in its history
        /// table so the migration is not applied twice. Every operation is queued on
        /// migrationBuilder and turned into SQL in the order it is written here.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Company rows carry address text columns, all nullable, so a company can be stored
            // with only its timestamps set. CreatedAt and UpdatedAt are non-null with no default
            // given, so each insert must supply them; the same holds for every table below.
            migrationBuilder.CreateTable(
                name: "CompanyEntity",
                columns: table => new
                {
                    CompanyId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Country = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Place = table.Column<string>(nullable: true),
                    Plz = table.Column<string>(nullable: true),
                    Street = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // The Autoincrement annotation makes SQLite never reuse a deleted id. If ids 1
                    // to 5 exist and 5 is deleted, the next row still gets 6. The same applies to
                    // every key below that carries the annotation.
                    table.PrimaryKey("PK_CompanyEntity", x => x.CompanyId);
                });

            // No foreign key in this migration points to or from DeviceMetaItems. Its key column
            // is named MachineMetaId although the table is DeviceMetaItems, so mappings and raw
            // queries must use that name.
            migrationBuilder.CreateTable(
                name: "DeviceMetaItems",
                columns: table => new
                {
                    MachineMetaId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    IpAddress = table.Column<string>(nullable: true),
                    Model = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    Password = table.Column<string>(nullable: true),
                    Selected = table.Column<bool>(nullable: false),
                    Serial = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Selected is a non-null flag, and no constraint limits how many device rows
                    // may have it set at once.
                    table.PrimaryKey("PK_DeviceMetaItems", x => x.MachineMetaId);
                });

            // Examiner names and PersonalId are nullable text with no unique constraint, so two
            // examiner rows may carry the same PersonalId.
            migrationBuilder.CreateTable(
                name: "ExaminerEntity",
                columns: table => new
                {
                    ExaminerId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    FamilyName = table.Column<string>(nullable: true),
                    FirstName = table.Column<string>(nullable: true),
                    PersonalId = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Reports require an ExaminerId, and the Cascade rule on that key means
                    // deleting an examiner removes every report naming them.
                    table.PrimaryKey("PK_ExaminerEntity", x => x.ExaminerId);
                });

            // Holds the machine settings for the 430 model. Recipes reference a row here through
            // Model430Id, so this table has to exist before Recipes is created.
            migrationBuilder.CreateTable(
                name: "Model430Entity",
                columns: table => new
                {
                    Model430Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AutoTurn = table.Column<bool>(nullable: false),
                    AutomaticCutthroughSearch = table.Column<bool>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    DistanceOfCuts = table.Column<float>(nullable: false),
                    NumberOfCuts = table.Column<int>(nullable: false),
                    Power = table.Column<float>(nullable: false),
                    SpeedInMMs = table.Column<int>(nullable: false),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // All setting columns are non-null, so a settings row always holds a complete
                    // set of numbers; zero is the only way to store "unset".
                    table.PrimaryKey("PK_Model430Entity", x => x.Model430Id);
                });

            // General values recorded on a 430 report are kept apart from the live settings in
            // Model430Entity, and their types differ. CountOfCuts is text where NumberOfCuts is an
            // integer, and SpeedInMm is a float where SpeedInMMs is an integer. Copying settings
            // into a report therefore needs a conversion in each of these fields.
            migrationBuilder.CreateTable(
                name: "Model430ReportGenerals",
                columns: table => new
                {
                    GeneralId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CountOfCuts = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    DistanceOfCuts = table.Column<float>(nullable: false),
                    LengthOfCuts = table.Column<float>(nullable: false),
                    Power = table.Column<float>(nullable: false),
                    SpeedInMm = table.Column<float>(nullable: false),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Reports point here through the nullable Model430GeneralId with Cascade, so
                    // deleting a general row also deletes every report that references it.
                    table.PrimaryKey("PK_Model430ReportGenerals", x => x.GeneralId);
                });

            // The numeric settings are double here rather than float as in Model430Entity. Code
            // that handles both models generically must not assume the same column types.
            migrationBuilder.CreateTable(
                name: "Model508Entity",
                columns: table => new
                {
                    Model508Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    BlowingTime = table.Column<double>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    SteelshotAmount = table.Column<int>(nullable: false),
                    TubePressure = table.Column<double>(nullable: false),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    VibrationIntensity = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    // Recipes reference this key through the nullable Model508Id, in the same way
                    // as Model430Entity.
                    table.PrimaryKey("PK_Model508Entity", x => x.Model508Id);
                });

            // The 508 report values keep both TubePressureActual and TubePressureTarget, while the
            // settings table has a single TubePressure. Steelshot and Accessories are free text.
            migrationBuilder.CreateTable(
                name: "Model508ReportGenerals",
                columns: table => new
                {
                    GeneralId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Accessories = table.Column<string>(nullable: true),
                    BlowingAngle = table.Column<double>(nullable: false),
                    BlowingDistance = table.Column<double>(nullable: false),
                    BlowingTime = table.Column<double>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Steelshot = table.Column<string>(nullable: true),
                    SteelshotAmount = table.Column<int>(nullable: false),
                    TubePressureActual = table.Column<double>(nullable: false),
                    TubePressureTarget = table.Column<double>(nullable: false),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    VibrationIntensity = table.Column<double>(nullable: false)
                },
                constraints: table =>
                {
                    // Reports point here through the nullable Model508GeneralId with Cascade,
                    // mirroring the 430 general table.
                    table.PrimaryKey("PK_Model508ReportGenerals", x => x.GeneralId);
                });

            // Examinee rows describe the examined item only by nullable text, and Reports require
            // an ExamineeId.
            migrationBuilder.CreateTable(
                name: "ReportExaminees",
                columns: table => new
                {
                    ExamineeId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    Material = table.Column<string>(nullable: true),
                    MaterialNumber = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // The index on Reports.ExamineeId is non-unique, so one examinee row may be
                    // shared by several reports.
                    table.PrimaryKey("PK_ReportExaminees", x => x.ExamineeId);
                });

            // All load-set values, the serial and certification numbers, are stored as strings, so
            // any numeric meaning is up to the code that reads and writes them.
            migrationBuilder.CreateTable(
                name: "ReportLoadSets",
                columns: table => new
                {
                    LoadSetId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CertificationNumber = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    SerialNumber1 = table.Column<string>(nullable: true),
                    SerialNumber2 = table.Column<string>(nullable: true),
                    SerialNumber3 = table.Column<string>(nullable: true),
                    SerialNumber4 = table.Column<string>(nullable: true),
                    SerialNumber5 = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // LoadSetId on Reports is nullable, so a report may exist without a load set.
                    // Deleting a load set removes the reports that point at it.
                    table.PrimaryKey("PK_ReportLoadSets", x => x.LoadSetId);
                });

            // Model rows hold name, serial and certification number as nullable text. Reports
            // require a ModelId, so each report needs a model row even if all its text is null.
            migrationBuilder.CreateTable(
                name: "ReportModels",
                columns: table => new
                {
                    ModelId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CertificationNumber = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    SerialNumber = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // ReportModels has no link to Model430Entity or Model508Entity. Which machine
                    // model a report belongs to is carried by its other columns, not by this
                    // table.
                    table.PrimaryKey("PK_ReportModels", x => x.ModelId);
                });

            // Notice rows have a single nullable text column. Because Reports require a NoticeId,
            // a report with no notice still needs a notice row whose Notice is null.
            migrationBuilder.CreateTable(
                name: "ReportNotices",
                columns: table => new
                {
                    NoticeId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Notice = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Reports require NoticeId, so a notice row must be inserted before the report
                    // that refers to it.
                    table.PrimaryKey("PK_ReportNotices", x => x.NoticeId);
                });

            // IsOk is not nullable, so a result row always records a definite outcome; there is no
            // stored "not yet decided" state.
            migrationBuilder.CreateTable(
                name: "ReportResults",
                columns: table => new
                {
                    ResultId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    IsOk = table.Column<bool>(nullable: false),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Reports require ResultId, so a report cannot be stored without a pass or
                    // fail result row.
                    table.PrimaryKey("PK_ReportResults", x => x.ResultId);
                });

            // Date and Time are stored as two separate values: Date as a DateTime and Time as a
            // TimeSpan.
            migrationBuilder.CreateTable(
                name: "ReportTimeStamps",
                columns: table => new
                {
                    TimeStampId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Date = table.Column<DateTime>(nullable: false),
                    Time = table.Column<TimeSpan>(nullable: false),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Both Date and Time are non-null, so a timestamp row always carries a date
                    // part and a time part. Reports require TimeStampId.
                    table.PrimaryKey("PK_ReportTimeStamps", x => x.TimeStampId);
                });

            // Tool type rows hold a serial and a certification number as text, and Reports require
            // a ToolTypeId.
            migrationBuilder.CreateTable(
                name: "ReportToolTypes",
                columns: table => new
                {
                    ToolTypeId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CertificationNumber = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    SerialNumber = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Deleting a tool type row cascades to all reports that use it.
                    table.PrimaryKey("PK_ReportToolTypes", x => x.ToolTypeId);
                });

            // Sessions have no foreign keys. Expires and IsActive are independent non-null
            // columns, so the schema does not tie IsActive to whether Expires has passed; code
            // that reads sessions decides that.
            migrationBuilder.CreateTable(
                name: "Sessions",
                columns: table => new
                {
                    SessionId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Expires = table.Column<DateTime>(nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    ServerAddress = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Sessions", x => x.SessionId);
                });

            // Recipes is created only now because its two foreign keys refer to Model430Entity and
            // Model508Entity. Both references are nullable and ModelType is a separate integer, so
            // the schema allows a recipe to point at none, one or both settings rows. Which row
            // applies is left to code that reads ModelType.
            migrationBuilder.CreateTable(
                name: "Recipes",
                columns: table => new
                {
                    RecipeId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Model430Id = table.Column<int>(nullable: true),
                    Model508Id = table.Column<int>(nullable: true),
                    ModelType = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Selected = table.Column<bool>(nullable: false),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Recipes carry their own non-null Selected flag, which is separate from the
                    // one in DeviceMetaItems.
                    table.PrimaryKey("PK_Recipes", x => x.RecipeId);
                    // Restrict means deleting a Model430Entity row fails while any recipe still
                    // references it. The recipe must be deleted, or its Model430Id set to null,
                    // first.
                    table.ForeignKey(
                        name: "FK_Recipes_Model430Entity_Model430Id",
                        column: x => x.Model430Id,
                        principalTable: "Model430Entity",
                        principalColumn: "Model430Id",
                        onDelete: ReferentialAction.Restrict);
                    // The same Restrict rule applies to 508 settings: a referenced Model508Entity
                    // row cannot be deleted until no recipe points at it.
                    table.ForeignKey(
                        name: "FK_Recipes_Model508Entity_Model508Id",
                        column: x => x.Model508Id,
                        principalTable: "Model508Entity",
                        principalColumn: "Model508Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Reports is the central table and is created after all eleven tables its foreign keys
            // name. Discriminator is the required column EF Core uses for table-per-hierarchy
            // mapping: rows of every report subtype share this table, and Discriminator records
            // each row's type. Renaming a subtype class therefore changes which stored rows EF
            // Core recognises. The two nullable general ids let a row of one subtype leave the
            // other model's column empty. ChecksTotal and ChecksSinceLastTubeChange are text, not
            // numbers.
            migrationBuilder.CreateTable(
                name: "Reports",
                columns: table => new
                {
                    ReportId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ChecksSinceLastTubeChange = table.Column<string>(nullable: true),
                    ChecksTotal = table.Column<string>(nullable: true),
                    CompanyId = table.Column<int>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Discriminator = table.Column<string>(nullable: false),
                    ExamineeId = table.Column<int>(nullable: false),
                    ExaminerId = table.Column<int>(nullable: false),
                    LoadSetId = table.Column<int>(nullable: true),
                    Model430GeneralId = table.Column<int>(nullable: true),
                    Model508GeneralId = table.Column<int>(nullable: true),
                    ModelId = table.Column<int>(nullable: false),
                    NoticeId = table.Column<int>(nullable: false),
                    ResultId = table.Column<int>(nullable: false),
                    TestName = table.Column<string>(nullable: true),
                    TimeStampId = table.Column<int>(nullable: false),
                    ToolTypeId = table.Column<int>(nullable: false),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Every foreign key below uses Cascade, so deleting any referenced row deletes
                    // the reports that point at it, and through PhotoEntity's own cascade their
                    // photos too. For example, deleting one CompanyEntity row removes all of that
                    // company's reports and every photo attached to them.
                    table.PrimaryKey("PK_Reports", x => x.ReportId);
                    // This is the only optional link among the report parts other than the two
                    // general ids. A report with a null LoadSetId is unaffected by load set
                    // deletions.
                    table.ForeignKey(
                        name: "FK_Reports_ReportLoadSets_LoadSetId",
                        column: x => x.LoadSetId,
                        principalTable: "ReportLoadSets",
                        principalColumn: "LoadSetId",
                        onDelete: ReferentialAction.Cascade);
                    // Only reports whose Model430GeneralId is set are affected when a 430 general
                    // row is deleted.
                    table.ForeignKey(
                        name: "FK_Reports_Model430ReportGenerals_Model430GeneralId",
                        column: x => x.Model430GeneralId,
                        principalTable: "Model430ReportGenerals",
                        principalColumn: "GeneralId",
                        onDelete: ReferentialAction.Cascade);
                    // The same cascade applies to 508 reports through Model508GeneralId.
                    table.ForeignKey(
                        name: "FK_Reports_Model508ReportGenerals_Model508GeneralId",
                        column: x => x.Model508GeneralId,
                        principalTable: "Model508ReportGenerals",
                        principalColumn: "GeneralId",
                        onDelete: ReferentialAction.Cascade);
                    // CompanyId is required, and its index is non-unique, so many reports may
                    // belong to one company.
                    table.ForeignKey(
                        name: "FK_Reports_CompanyEntity_CompanyId",
                        column: x => x.CompanyId,
                        principalTable: "CompanyEntity",
                        principalColumn: "CompanyId",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an examinee row removes every report that shares it.
                    table.ForeignKey(
                        name: "FK_Reports_ReportExaminees_ExamineeId",
                        column: x => x.ExamineeId,
                        principalTable: "ReportExaminees",
                        principalColumn: "ExamineeId",
                        onDelete: ReferentialAction.Cascade);
                    // ExaminerId is required, so an examiner row must exist before a report can be
                    // inserted.
                    table.ForeignKey(
                        name: "FK_Reports_ExaminerEntity_ExaminerId",
                        column: x => x.ExaminerId,
                        principalTable: "ExaminerEntity",
                        principalColumn: "ExaminerId",
                        onDelete: ReferentialAction.Cascade);
                    // Since ModelId is indexed non-uniquely, one ReportModels row may serve
                    // several reports, and deleting it removes all of them.
                    table.ForeignKey(
                        name: "FK_Reports_ReportModels_ModelId",
                        column: x => x.ModelId,
                        principalTable: "ReportModels",
                        principalColumn: "ModelId",
                        onDelete: ReferentialAction.Cascade);
                    // A notice row shared by several reports takes all of them along when it is
                    // deleted.
                    table.ForeignKey(
                        name: "FK_Reports_ReportNotices_NoticeId",
                        column: x => x.NoticeId,
                        principalTable: "ReportNotices",
                        principalColumn: "NoticeId",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a result row deletes its report, so results cannot be cleared
                    // without losing the report.
                    table.ForeignKey(
                        name: "FK_Reports_ReportResults_ResultId",
                        column: x => x.ResultId,
                        principalTable: "ReportResults",
                        principalColumn: "ResultId",
                        onDelete: ReferentialAction.Cascade);
                    // Removing a timestamp row likewise removes every report that refers to it.
                    table.ForeignKey(
                        name: "FK_Reports_ReportTimeStamps_TimeStampId",
                        column: x => x.TimeStampId,
                        principalTable: "ReportTimeStamps",
                        principalColumn: "TimeStampId",
                        onDelete: ReferentialAction.Cascade);
                    // ToolTypeId is the last of the eleven required or optional report parts, and
                    // it follows the same cascade rule.
                    table.ForeignKey(
                        name: "FK_Reports_ReportToolTypes_ToolTypeId",
                        column: x => x.ToolTypeId,
                        principalTable: "ReportToolTypes",
                        principalColumn: "ToolTypeId",
                        onDelete: ReferentialAction.Cascade);
                });

            // PhotoEntity comes last because it references Reports. Its key column is named
            // GalleryId. ReportId is required, so every photo belongs to exactly one report. Date
            // is stored separately from CreatedAt, and Source is free text.
            migrationBuilder.CreateTable(
                name: "PhotoEntity",
                columns: table => new
                {
                    GalleryId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Date = table.Column<DateTime>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    ReportId = table.Column<int>(nullable: false),
                    Source = table.Column<string>(nullable: true),
                    Title = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Photos have no link to each other. Their order or grouping within a report
                    // comes only from their columns, such as Date.
                    table.PrimaryKey("PK_PhotoEntity", x => x.GalleryId);
                    // Deleting a report deletes its photos. This is the last step of every delete
                    // chain that starts at a report part or a company.
                    table.ForeignKey(
                        name: "FK_PhotoEntity_Reports_ReportId",
                        column: x => x.ReportId,
                        principalTable: "Reports",
                        principalColumn: "ReportId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes are created only after all tables exist. Each one is non-unique, so many
            // rows may share a value. They speed up lookups by foreign key, such as loading all
            // photos of one report, and let cascades and Restrict checks find dependent rows
            // without a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_PhotoEntity_ReportId",
                table: "PhotoEntity",
                column: "ReportId",
                unique: false);

            // Model430Id is nullable, so recipes without a 430 settings row are stored with null
            // in this indexed column.
            migrationBuilder.CreateIndex(
                name: "IX_Recipes_Model430Id",
                table: "Recipes",
                column: "Model430Id",
                unique: false);

            // Model508Id is indexed the same way, including its null entries.
            migrationBuilder.CreateIndex(
                name: "IX_Recipes_Model508Id",
                table: "Recipes",
                column: "Model508Id",
                unique: false);

            // The eleven indexes from here on cover every foreign key column of Reports, one index
            // each.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_LoadSetId",
                table: "Reports",
                column: "LoadSetId",
                unique: false);

            // This index helps the cascade from Model430ReportGenerals find the reports it must
            // remove.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_Model430GeneralId",
                table: "Reports",
                column: "Model430GeneralId",
                unique: false);

            // This index serves the matching cascade from Model508ReportGenerals.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_Model508GeneralId",
                table: "Reports",
                column: "Model508GeneralId",
                unique: false);

            // This index makes listing one company's reports a lookup by CompanyId.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_CompanyId",
                table: "Reports",
                column: "CompanyId",
                unique: false);

            // This index lets the cascade from ReportExaminees find the dependent reports.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_ExamineeId",
                table: "Reports",
                column: "ExamineeId",
                unique: false);

            // This index serves the examiner cascade and lookups of one examiner's reports.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_ExaminerId",
                table: "Reports",
                column: "ExaminerId",
                unique: false);

            // This index serves lookups and cascades by ModelId.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_ModelId",
                table: "Reports",
                column: "ModelId",
                unique: false);

            // This index lets the shared-notice cascade find every report that uses a notice.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_NoticeId",
                table: "Reports",
                column: "NoticeId",
                unique: false);

            // This index serves lookups and cascades by ResultId.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_ResultId",
                table: "Reports",
                column: "ResultId",
                unique: false);

            // This index serves lookups and cascades by TimeStampId.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_TimeStampId",
                table: "Reports",
                column: "TimeStampId",
                unique: false);

            // This is the last operation in Up. Once it runs, all eighteen tables, their keys and
            // the fourteen indexes exist.
            migrationBuilder.CreateIndex(
                name: "IX_Reports_ToolTypeId",
                table: "Reports",
                column: "ToolTypeId",
                unique: false);
        }
    }
}
