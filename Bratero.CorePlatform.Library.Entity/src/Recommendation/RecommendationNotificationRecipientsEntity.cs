/*
 * Links one recommendation to one email recipient, with an integer recipient type and modification
 * audit fields. The constructor assigns the five values unchanged.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Recommendation
{
    public class RecommendationNotificationRecipientsEntity
    {
        public long RecommendationId { get; set; }
        public long EmailRecipientId { get; set; }
        /// <summary>
        /// A plain int, so no enum limits which type values can be stored.
        /// </summary>
        public int EmailRecipientTypeId { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public RecommendationNotificationRecipientsEntity()
        {
        }

        public RecommendationNotificationRecipientsEntity(long recommendationId, long emailRecipientId,
            int emailRecipientTypeId, long modifiedBy, DateTime modifiedOn )
        {
            RecommendationId = recommendationId;
            EmailRecipientId = emailRecipientId;
            EmailRecipientTypeId = emailRecipientTypeId;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
