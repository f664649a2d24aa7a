/*
 * Schema migration for LanlenexDataContext that adds the MachineDetails table on upgrade and
 * removes it on downgrade. Entity Framework Core runs Up when the database is brought to this
 * migration and Down when it is rolled back past it. The two must stay mirror images, so a
 * rollback leaves the schema as it was before.
 */
using System;
using Lanlenex.Repository.Main.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Lanlenex.Repository.Migrations
{
    /// <summary>
    /// Creates the table of MachineDetailEntity, read through the MachineDetails set.
    /// </summary>
    [DbContext(typeof(LanlenexDataContext))]
    [Migration("20191113090000_AddMachineDetails")]
    public class AddMachineDetails : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column except the key and the two timestamps is nullable text, even
            // TotalSteps. CreatedAt and UpdatedAt are not nullable, so an insert without them gets
            // the type's default value or fails.
            migrationBuilder.CreateTable(
                name: "MachineDetails",
                columns: table => new
                {
                    MachineDetailId = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Activated = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    Firmware = table.Column<string>(nullable: true),
                    HeaderStyle = table.Column<string>(nullable: true),
                    Image = table.Column<string>(nullable: true),
                    InAction = table.Column<string>(nullable: true),
                    InfoSerialNumber = table.Column<string>(nullable: true),
                    Labeling = table.Column<string>(nullable: true),
                    Model = table.Column<string>(nullable: true),
                    OperatingHoursActivated = table.Column<string>(nullable: true),
                    OperatingHoursWithMove = table.Column<string>(nullable: true),
                    ServicingInterval = table.Column<string>(nullable: true),
                    TotalSteps = table.Column<string>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UsedBackdrop = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The key is named PK_MachineDetails. The Sqlite:Autoincrement annotation
                    // above makes SQLite assign MachineDetailId on insert and never reuse a
                    // removed one.
                    table.PrimaryKey("PK_MachineDetails", x => x.MachineDetailId);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every row it holds, so rolling back loses all
            // machine details.
            migrationBuilder.DropTable(
                name: "MachineDetails");
        }
    }
}
