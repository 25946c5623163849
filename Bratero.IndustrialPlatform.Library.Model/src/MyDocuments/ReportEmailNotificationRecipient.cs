/*
 * Extends the recipient entity with a UserLight describing who receives a schedule's notification
 * email. The full constructor forwards the recipient, schedule and email ids to the base. It then
 * builds EmailRecipient from the flat user columns. The parameterless constructor leaves
 * EmailRecipient null.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Entity.MyDocuments;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class ReportEmailNotificationRecipient : ReportEmailNotificationRecipientEntity
    {
        public UserLight EmailRecipient { get; set; }
        public ReportEmailNotificationRecipient()
        {
        }
        public ReportEmailNotificationRecipient(long reportEmailNotificationRecipientId,
            long reportScheduleId, long emailRecipientId, long userId, string firstName,
            string lastName, string emailAddress, int userTypeId, string emailRecipientType,
            long modifiedBy, DateTime modifiedOn)
             : base(reportEmailNotificationRecipientId, reportScheduleId, emailRecipientId, emailRecipientType, modifiedBy, modifiedOn)
        {
            EmailRecipient = new UserLight(userId, firstName, lastName, emailAddress, userTypeId);
        }
    }
}
