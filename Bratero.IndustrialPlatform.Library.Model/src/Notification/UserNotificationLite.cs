/*
 * Notification record stored and exchanged as JSON through Newtonsoft.Json. Its Order values leave
 * gaps that UserNotification fills with its own properties. The parameterless constructor serves
 * deserialization. The other constructor builds a data-source notice with its details packed into
 * NotificationProperties.
 */
using Bratero.CorePlatform.Library.Base.Notifications;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    /// <summary>
    /// Notification routed to users
    /// PartitionKey will be 'DAGId'
    /// </summary>

    public class UserNotificationLite
    {
        /// <summary>
        /// Written as the JSON property "id". With Required.Always, Json.NET throws if the value is
        /// null or absent, both when reading and when writing, and the same applies to
        /// PartitionKey.
        /// </summary>
        [JsonProperty(PropertyName = "id", Order = 1, Required = Required.Always)]
        public string UserNotificationId { get; set; }

        [JsonProperty(Order = 2, Required = Required.Always)]
        public string PartitionKey { get; set; }

        [JsonProperty(Order = 4)]
        public DeliveryMethodType DeliveryMethodTypeId { get; set; }

        [JsonProperty(Order = 5)]
        public NotificationCategoryType NotificationCategoryTypeId { get; set; }

        [JsonProperty(Order = 6)]
        public ApplicationType ApplicationTypeId { get; set; }

        [JsonProperty(Order = 7)]
        public long UserId { get; set; }

        [JsonProperty(Order =8)]
        public DateTime? DeliveredOn { get; set; }

        [JsonProperty(Order = 9)]
        public DateTime? ReadOn { get; set; }

        [JsonProperty(Order =14)]
        public string Title { get; set; }

        [JsonProperty(Order =15)]
        public string Body { get; set; }

        [JsonProperty(Order =16)]
        public Dictionary<string, object> NotificationProperties { get; set; }


        public UserNotificationLite() { }

        /// <summary>
        /// Maps serialNumber to the id, siteName to Title and dagId to PartitionKey as text; for
        /// example, a dagId of 42 gives "42". Any other data goes into NotificationProperties under
        /// fixed keys. A null contextPointName throws on its ToString call. The Convert calls
        /// return their bool and DateTime inputs unchanged. UserId, Body and the type ids stay at
        /// their defaults.
        /// </summary>
        public UserNotificationLite(string serialNumber, long dsContextPointId, string contextPointName, bool isMapped, DateTime createdOn, DateTime lastReadingReceivedOn, string siteName, long dagId)
        {
            this.Title = siteName;
            this.UserNotificationId = serialNumber;
            this.PartitionKey = dagId.ToString();
            this.NotificationProperties = new Dictionary<string, object> { { "DataSourceName", contextPointName.ToString() }, { "IsMapped", Convert.ToBoolean(isMapped) }, { "CreatedOn", Convert.ToDateTime(createdOn) }, { "LastReadingReceivedOn", Convert.ToDateTime(lastReadingReceivedOn) }, { "NewDatasourceCpId", dsContextPointId } };
        }
    }
}
