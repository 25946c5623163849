using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Base.Alarm
{
    /// <summary>
    /// Enumerator with the values for alarms deliver notification methods
    /// </summary>
    [JsonConverter(typeof(StringConverter))]
    public enum AlarmNotificationDeliveryMethod
    {
        /// <summary>
        /// Email delivery method
        /// </summary>
        Email = 1,

        /// <summary>
        /// SMS delivery method
        /// </summary>
        SMS = 2,
        
        /// <summary>
        /// Push delivery notification
        /// </summary>
        Push = 3
    }
}
