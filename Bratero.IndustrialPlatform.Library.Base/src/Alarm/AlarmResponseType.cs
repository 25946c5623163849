using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;
using System.ComponentModel;
using StringConverter = Bratero.CorePlatform.Library.Base.Helper.StringConverter;

namespace Bratero.IndustrialPlatform.Library.Base.Alarm
{
    /// <summary>
    /// Holds the value of Alarm response types
    /// </summary>
    [JsonConverter(typeof(StringConverter))]
    public enum AlarmResponseType
    {
        /// <summary>
        /// Backlog
        /// </summary>
        [Description("Backlog")]
        Backlog = 1,

        /// <summary>
        /// Auto Response
        /// </summary>
        [Description("Auto Response")]
        AutoResponse = 2,

        /// <summary>
        /// Auto Notification
        /// </summary>
        [Description("Auto Notification")]
        AutoNotification = 3,

        /// <summary>
        /// Nuisance
        /// </summary>
        [Description("Auto Nuisance")]
        AutoNuisance = 4
    }
}
