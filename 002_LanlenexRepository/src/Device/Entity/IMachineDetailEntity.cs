/*
 * Describes a machine's detail record as a stored entity. Every value, counts and operating hours
 * included, is held as a string. Identity and timestamps come from IEntity.
 */
using Draderex.Database.Entity;

namespace Lanlenex.Repository.Device.Entity
{
    public interface IMachineDetailEntity : IEntity
    {
        string Labeling { get; set; }
        string Activated { get; set; }
        string InAction { get; set; }
        string TotalSteps { get; set; }
        string Model { get; set; }
        string Firmware { get; set; }
        string UsedBackdrop { get; set; }
        string ServicingInterval { get; set; }
        string InfoSerialNumber { get; set; }
        string OperatingHoursWithMove { get; set; }
        string OperatingHoursActivated { get; set; }
        string Image { get; set; }
        string HeaderStyle { get; set; }
    }
}
