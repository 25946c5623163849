/*
 * Fills an existing UsageTracking record in place from the user, the event type and device
 * details, taking app version, device, platform, orientation and network state from the platform's
 * IPackageInformation service.
 */
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionPlatform.Library.Base.Community;
using Bratero.EnvisionPlatform.Library.Model.Tracking;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.Extensions
{
    public static class UsageTrackingExtension
    {
        public static void Fill<T>(this UsageTracking usageTracking, User user, string appName,
            UsageTrackingEvent eventType, T additionalData)
        {
            // Resolved from DependencyService on each call, so a platform implementation must be
            // registered before Fill runs.
            var packageInformation = DependencyService.Get<IPackageInformation>();

            usageTracking.AppName = appName;
            usageTracking.EventType = (short)eventType;
            usageTracking.EventDateTimeUTC = System.DateTime.UtcNow;
            usageTracking.LocalDeviceDateTime = System.DateTime.Now;
            // A null user is recorded as UserId 0 with a null email.
            usageTracking.UserId = user?.UserId ?? 0;
            usageTracking.UserEmail = user?.EmailAddress;
            usageTracking.AppVersion = packageInformation.GetAppVersion();
            usageTracking.Device = packageInformation.GetDevice();
            usageTracking.Platform = packageInformation.GetPlatform();
            usageTracking.PlatformVersion = packageInformation.GetPlatformVersion();
            // Logout events store orientation 0 instead of querying the device.
            usageTracking.ScreenOrientation = eventType == UsageTrackingEvent.AppLogout ? (short)0 : packageInformation.GetScreenOrientation();
            usageTracking.NetworkStatus = packageInformation.GetNetworkStatus();
            // Null or default-valued data (for an int, 0) becomes an empty string; anything else
            // is stored as its JSON text.
            usageTracking.AddionalData = additionalData == null || additionalData.Equals(default(T))
                ? ""
                : Newtonsoft.Json.JsonConvert.SerializeObject(additionalData);
        }
    }
}
