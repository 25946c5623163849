using Bratero.CorePlatform.Library.Base.Helper;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Base.Alarm
{
    /// <summary>
    /// Enumerator with the alarm notification recepient's types
    /// </summary>
    [JsonConverter(typeof(StringConverter))]
    public enum AlarmNotificationRecipientType
    {
        /// <summary>
        /// Indicates that the notification is targeted to the MySites page
        /// </summary>
        MySites = 1,
        /// <summary>
        /// Indicates that the notification is targeted to the MyTeams page
        /// </summary>
        MyTeams = 2,
        /// <summary>
        /// Indicates that the notification is targeted to the Customer
        /// </summary>
        Customer = 3
    }
}
