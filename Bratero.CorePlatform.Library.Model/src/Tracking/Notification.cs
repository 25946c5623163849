/*
 * Model type over NotificationEntity with no members of its own, built either empty or with all
 * fifteen notification fields.
 */
using Bratero.CorePlatform.Library.Entity.Tracking;

namespace Bratero.CorePlatform.Library.Model.Tracking
{
    public class Notification : NotificationEntity
    {
        #region " Constructor "

        public Notification()
        {

        }

        /// <summary>
        /// Forwards every argument unchanged, in the same order, to the entity constructor, so the
        /// parameter list must stay aligned with the base signature. deliveryTime and readTime may
        /// be null, while createdOn and modifiedOn must be given.
        /// </summary>
        public Notification(long notificationId,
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
                                DateTime modifiedOn)
            : base(notificationId,
                    deliveryMethodTypeId,
                    notificationCategoryTypeId,
                    packageName,
                    userId,
                    deviceOperatingSystemTypeId,
                    deliveryTime,
                    readTime,
                    sourceIdentifier,
                    sourceSubIdentifier,
                    source,
                    subSource,
                    notificationPayloadId,
                    createdOn,
                    modifiedOn)
        {

        }
        #endregion
    }
}
