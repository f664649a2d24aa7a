/*
 * Adds three speed columns on upgrade and drops exactly those three on downgrade, so Down undoes
 * Up. The class is partial, and its model snapshot is declared in the other part.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Lanlenex.Repository.Migrations
{
    public partial class AddMmmAndMms : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both columns are non-nullable, so rows already in the table need a default: each
            // existing row gets 0 for both speeds.
            migrationBuilder.AddColumn<float>(
                name: "SpeedInMmm",
                table: "Model430ReportGenerals",
                nullable: false,
                defaultValue: 0f);

            migrationBuilder.AddColumn<float>(
                name: "SpeedInMms",
                table: "Model430ReportGenerals",
                nullable: false,
                defaultValue: 0f);

            // An int column here, unlike the two float columns above. Existing rows read 0 after
            // the upgrade.
            migrationBuilder.AddColumn<int>(
                name: "SpeedInMMm",
                table: "Model430Entity",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards any values written to it since the upgrade.
            migrationBuilder.DropColumn(
                name: "SpeedInMmm",
                table: "Model430ReportGenerals");

            migrationBuilder.DropColumn(
                name: "SpeedInMms",
                table: "Model430ReportGenerals");

            migrationBuilder.DropColumn(
                name: "SpeedInMMm",
                table: "Model430Entity");
        }
    }
}
