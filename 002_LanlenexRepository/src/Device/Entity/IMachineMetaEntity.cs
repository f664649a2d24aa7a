/*
 * Describes a machine's stored address, name, model, serial and password as strings, on top of
 * IEntity's identity and timestamps.
 */
using Draderex.Database.Entity;

namespace Lanlenex.Repository.Device.Entity
{
    public interface IMachineMetaEntity : IEntity
    {
        string IpAddress { get; set; }
        string Name { get; set; }
        string Model { get; set; }
        string Serial { get; set; }
        string Password { get; set; }
    }
}
