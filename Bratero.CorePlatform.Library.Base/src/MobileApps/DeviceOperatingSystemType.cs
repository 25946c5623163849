/*
 * Device operating systems, written and read by Newtonsoft's StringEnumConverter as member names
 * rather than numbers; zero matches none.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.MobileApps
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeviceOperatingSystemType
    {
        [Description("Android")]
        Android = 1,
        [Description("IOS")]
        IOS = 2,
        [Description("WinUI")]
        WinUI = 3
    }
}
