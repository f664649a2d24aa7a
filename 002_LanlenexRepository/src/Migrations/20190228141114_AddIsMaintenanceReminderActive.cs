/*
 * Adds a required boolean reminder flag to DeviceMetaItems and creates a Certificates table with
 * an auto-incrementing integer key. Entity Framework Core runs Up when applying the migration and
 * Down when reverting it, and Down undoes both Up steps.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Lanlenex.Repository.Migrations
{
    public partial class AddIsMaintenanceReminderActive : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing device rows receive false, so reminders start off; the default also lets a
            // non-null column be added to a filled table.
            migrationBuilder.AddColumn<bool>(
                name: "IsMaintenanceReminderActive",
                table: "DeviceMetaItems",
                nullable: false,
                defaultValue: false);

            // Date and the two timestamps are required, while the text columns accept null. The
            // autoincrement annotation is read by the SQLite provider to generate CertificateId
            // values.
            migrationBuilder.CreateTable(
                name: "Certificates",
                columns: table => new
                {
                    CertificateId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Date = table.Column<DateTime>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    Model = table.Column<string>(nullable: true),
                    Source = table.Column<string>(nullable: true),
                    Title = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // CertificateId alone forms the key, so each certificate row is identified by
                    // its generated id.
                    table.PrimaryKey("PK_Certificates", x => x.CertificateId);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Stored reminder settings are lost on rollback.
            migrationBuilder.DropColumn(
                name: "IsMaintenanceReminderActive",
                table: "DeviceMetaItems");

            // Dropping the table deletes every stored certificate. The two Down steps touch
            // unrelated objects, so their order carries no dependency.
            migrationBuilder.DropTable(
                name: "Certificates");
        }
    }
}
