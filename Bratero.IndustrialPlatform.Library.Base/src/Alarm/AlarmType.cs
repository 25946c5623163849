using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;
using System.ComponentModel;
using StringConverter = Bratero.CorePlatform.Library.Base.Helper.StringConverter;

namespace Bratero.IndustrialPlatform.Library.Base.Alarm
{
    /// <summary>
    /// Alarm Types Enumeration
    /// </summary>
    [JsonConverter(typeof(StringConverter))]
    public enum AlarmType
    {
        /// <summary>
        /// Indicates device alarm
        /// </summary>
        [Description("Device")]
        DeviceAlarm = 0,

        /// <summary>
        /// Indicates Water Safety alarm
        /// </summary>
        [Description("Web - WSI")]
        WaterSafetyAlarm = 1,

        /// <summary>
        /// Indicates OMNI alarm
        /// </summary>
        [Description("Web - OMNI")]
        OMNIAlarm = 2,

        /// <summary>
        /// Indicates Water flow alarm
        /// </summary>
        [Description("Web - WFI")]
        WaterFlowAlarm = 3
    }
}
