/*
 * Adds metadata, source identifiers and timestamps to UserNotificationLite. The JsonProperty Order
 * values fill the gaps left by the base class, so the serialized JSON lists all properties as one
 * sequence, numbered one through nineteen. The DateTime fields are not nullable, so when they are
 * absent they read as DateTime.MinValue.
 */
using Newtonsoft.Json;
using Bratero.CorePlatform.Library.Model.Notifications;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class UserNotification: UserNotificationLite
    {
        [JsonProperty(Order = 3)]
        public AdvisoryMeta Meta { get; set; }

        [JsonProperty(Order = 10)]
        public string SourceIdentifier { get; set; }

        [JsonProperty(Order = 11)]
        public string SourceSubIdentifier { get; set; }

        [JsonProperty(Order = 12)]
        public string Source { get; set; }

        [JsonProperty(Order = 13)]
        public string SubSource { get; set; }

        [JsonProperty(Order = 17)]
        public DateTime CreatedOn { get; set; }

        [JsonProperty(Order = 18)]
        public DateTime ModifiedOn { get; set; }

        [JsonProperty(Order = 19)]
        public DateTime ValidTill { get; set; }
    }
}
