using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;
using System.ComponentModel;
using StringConverter = Bratero.CorePlatform.Library.Base.Helper.StringConverter;

namespace Bratero.IndustrialPlatform.Library.Base.Alarm
{
    /// <summary>
    /// enum containing the alarm level types
    /// </summary>
    [JsonConverter(typeof(StringConverter))]
    public enum AlarmLevelType
    {
        /// <summary>
        /// Indicates a CorporateAccount Level Alarm
        /// </summary>
        [Description("Corporate Account")]
        CorporateAccount = 1,

        /// <summary>
        /// Indicates a site level Alarm
        /// </summary>
        [Description("Site")]
        Site = 2,

        /// <summary>
        /// Indicates a device level Alarm
        /// </summary>
        [Description("System")]
        System = 3,

        /// <summary>
        /// Indicates a Asset level Alarm
        /// </summary>
        [Description("Asset")]
        Asset = 4,

        /// <summary>
        /// Indicates a sub-Asset level Alarm
        /// </summary>
        [Description("Sub Asset")]
        SubAsset = 5,

        /// <summary>
        /// Indicates a port level Alarm
        /// </summary>
        [Description("Port")]
        Port = 6
    }
}
