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
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Stored reminder settings are lost on rollback.
            migrationBuilder.DropColumn(
                name: "IsMaintenanceReminderActive",
                table: "DeviceMetaItems");
        }
    }
}
