/*
 * App settings for one device operating system: the version details and an optional push
 * notification template.
 */
using Bratero.CorePlatform.Library.Base.MobileApps;

namespace Bratero.IndustrialPlatform.Library.Model.Configurations.MobileApps
{
    public class AppSettings
    {
        public DeviceOperatingSystemType DeviceOperatingSystemType { get; set; }

        public AppVersion AppVersion { get; set; }

        public string? PushNotificationTemplate { get; set; }
    }
}
