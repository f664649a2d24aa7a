namespace Draderex.Service
{
    /// <summary>
    /// Identifies the device the app runs on.
    /// </summary>
    public interface IDeviceService
    {
        string GetIdentifier();
    }
}
