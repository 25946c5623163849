/*
 * Describes one notification sent to a user: how it is delivered, its category, the target package
 * and device operating system, its source labels, the payload it points to, and when it was
 * delivered and read. The constructor accepts the three type fields as integers and casts them to
 * their enums. All other arguments are copied unchanged.
 */
using Bratero.CorePlatform.Library.Base.MobileApps;
using Bratero.CorePlatform.Library.Base.Notifications;
using System;

namespace Bratero.CorePlatform.Library.Entity.Tracking
{
    public class NotificationEntity
    {
        public long NotificationId { get; set; }
        public DeliveryMethodType DeliveryMethodTypeId { get; set; }
        public NotificationCategoryType NotificationCategoryTypeId { get; set; }
        public string PackageName { get; set; }
        public long UserId { get; set; }
        public DeviceOperatingSystemType DeviceOperatingSystemTypeId { get; set; }
        /// <summary>
        /// DeliveryTime and ReadTime are both nullable, so either may be null. For example, a
        /// notification can have a delivery time but no read time.
        /// </summary>
        public DateTime? DeliveryTime { get; set; }
        public DateTime? ReadTime { get; set; }
        public string SourceIdentifier { get; set; }
        public string SourceSubIdentifier { get; set; }
        public string Source { get; set; }
        public string SubSource { get; set; }
        /// <summary>
        /// Holds only the id of a payload; the payload itself is not held in this object.
        /// </summary>
        public long NotificationPayloadId { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }

        public NotificationEntity()
        { }

        public NotificationEntity
            (
            long notificationId,
            int deliveryMethodTypeId,
            int notificationCategoryTypeId,
            string packageName,
            long userId,
            int deviceOperatingSystemTypeId,
            DateTime? deliveryTime,
            DateTime? readTime,
            string sourceIdentifier,
            string sourceSubIdentifier,
            string source,
            string subSource,
            long notificationPayloadId,
            DateTime createdOn,
            DateTime modifiedOn
            )
        {
            NotificationId = notificationId;
            // These casts accept any integer. A value with no matching member, such as 42, is
            // stored anyway, and its ToString gives "42".
            DeliveryMethodTypeId = (DeliveryMethodType)deliveryMethodTypeId;
            NotificationCategoryTypeId = (NotificationCategoryType)notificationCategoryTypeId;
            PackageName = packageName;
            UserId = userId;
            DeviceOperatingSystemTypeId = (DeviceOperatingSystemType)deviceOperatingSystemTypeId;
            DeliveryTime = deliveryTime;
            ReadTime = readTime;
            SourceIdentifier = sourceIdentifier;
            SourceSubIdentifier = sourceSubIdentifier;
            Source = source;
            SubSource = subSource;
            NotificationPayloadId = notificationPayloadId;
            CreatedOn = createdOn;
            ModifiedOn = modifiedOn;
        }
    }
}
