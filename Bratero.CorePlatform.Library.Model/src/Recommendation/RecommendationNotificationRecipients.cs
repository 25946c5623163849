/*
 * Adds two things to the notification recipient entity: a nested UserLight with the recipient's
 * name, email and user type, and a read-only name derived from the stored email recipient type id.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Entity.Recommendation;
using Bratero.CorePlatform.Library.Model.Users;
using System;

namespace Bratero.CorePlatform.Library.Model.Recommendation
{
    public class RecommendationNotificationRecipients : RecommendationNotificationRecipientsEntity
    {
        public UserLight NotificationRecipient { get; set; }
        public string EmailRecipientType
        {
            get
            {
                // Enum.GetName gives null for an id that matches no EmailRecipientType member, so
                // callers may receive null here.
                return Enum.GetName(typeof(EmailRecipientType), this.EmailRecipientTypeId);
            }
        }

        /// <summary>
        /// NotificationRecipient stays null after this constructor.
        /// </summary>
        public RecommendationNotificationRecipients()
            : base()
        {
        }

        public RecommendationNotificationRecipients(long recommendationId, long emailRecipientId, long userId, string firstName, string lastName,
            string emailAddress, int userTypeId, int emailRecipientTypeId, long modifiedBy, DateTime modifiedOn)
            : base(recommendationId, emailRecipientId, emailRecipientTypeId, modifiedBy, modifiedOn)
        {
            // The user fields are not passed to the base. They build a new UserLight, while the
            // recommendation, recipient and type ids and the audit fields go to the base
            // constructor.
            NotificationRecipient = new UserLight(userId, firstName, lastName, emailAddress, userTypeId);
        }
    }
}
