/*
 * Returns the device's Android ID, read from the secure system settings through the application
 * context's content resolver.
 */
using Draderex.Service;
using Android.Provider;
using Lanlenex.Forms.Draderex.Service;

[assembly: Xamarin.Forms.Dependency(typeof(Draderex.Droid.Service.DeviceServiceDroid))]

namespace Draderex.Droid.Service
{
    public class DeviceServiceDroid : IDeviceService
    {
        public string GetIdentifier()
        {
            return Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Settings.Secure.AndroidId);
        }
    }
}
