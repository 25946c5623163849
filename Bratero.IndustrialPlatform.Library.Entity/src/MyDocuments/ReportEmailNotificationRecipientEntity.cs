using System;

namespace Bratero.IndustrialPlatform.Library.Entity.MyDocuments
{
    /// <summary>
    /// ReportEmailNotificationRecipientEntity stores information about recipients of reports.
    /// </summary>
    public class ReportEmailNotificationRecipientEntity
    {
        /// <summary>
        /// Gets or sets ReportEmailNotificationRecipientId
        /// </summary>
        /// <value>
        /// ReportEmailNotificationRecipientId corresponds to unique Id
        /// for recipient of scheduled report.
        /// </value>
        public long ReportEmailNotificationRecipientId { get; set; }

        /// <summary>
        /// Gets or sets ReportScheduleId
        /// </summary>
        /// <value>
        /// ReportScheduleId corresponds to scheduled report.
        /// </value>
        public long ReportScheduleId { get; set; }

        /// <summary>
        /// Gets or sets EmailRecipientId
        /// </summary>
        /// <value>
        /// EmailRecipientId corrsponds user or site Id who is recipient
        /// of the scheduled report. When EmailRecipientType is U, it corresponds
        /// to user Id. When EmailRecipientType is A it corresponds to site Id.
        /// </value>
        public long EmailRecipientId { get; set; }

        /// <summary>
        /// Gets or sets EmailRecipientType
        /// </summary>
        /// <value>
        /// EmailRecipientType provides type of recipient provided by EmailRecipientId.
        /// If type is U, then EmailRecipientId corresponds to user Id.
        /// If type is A, then EmailRecipientId corresponds to site Id.
        /// </value>
        public string EmailRecipientType { get; set; }

        /// <summary>
        /// Gets or sets ModifiedBy
        /// </summary>
        /// <value>
        /// ModifiedBy rorresponds to Id of user for which recipient record was modified.
        /// </value>
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        /// <value>
        /// ModifiedOn corresponds to DateTime when recipient record was modified.
        /// </value>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Parameterless form leaves EmailRecipientType null, which matches neither of the U or A
        /// types described on the property.
        /// </summary>
        public ReportEmailNotificationRecipientEntity() { }

        /// <summary>
        /// ReportEmailNotificationRecipientEntity constructor that initializes all the member variables
        /// of class.
        /// </summary>
        /// <param name="reportEmailNotificationRecipientId"></param>
        /// <param name="reportScheduleId"></param>
        /// <param name="emailRecipientId"></param>
        /// <param name="emailRecipientType"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        public ReportEmailNotificationRecipientEntity
        (
            long reportEmailNotificationRecipientId,
            long reportScheduleId,
            long emailRecipientId,
            string emailRecipientType,
            long modifiedBy,
            DateTime modifiedOn
        )
        {
            // No check is made that EmailRecipientType is U or A. The meaning of EmailRecipientId
            // depends on that type, so a wrong letter makes the id point to the wrong kind of
            // record.
            ReportEmailNotificationRecipientId = reportEmailNotificationRecipientId;
            ReportScheduleId = reportScheduleId;
            EmailRecipientId = emailRecipientId;
            EmailRecipientType = emailRecipientType;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
