/*
 * Extends the report schedule entity with run-state fields (failure flags, retry count, status id,
 * in-progress flag, metadata id), the sender as a UserLight, and a recipient list. Its three
 * constructors match different query shapes. One adds run state on top of the schedule columns,
 * one adds the sender built from flat user columns, and one carries only identifiers and a name.
 * None fills ReportEmailNotificationRecipients, so it stays null until assigned.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Entity.MyDocuments;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class ReportSchedule : ReportScheduleEntity
    {
        public UserLight EmailFromUser { get; set; }
        public bool IsFailedScheduleAll { get; set; }
        public bool IsFailedScheduleEmailOnly { get; set; }
        public int RetryCount { get; set; }
        public long ReportStatusId { get; set; }
        public bool InProgress { get; set; }
        /// <summary>
        /// A plain long, so a missing metadata id reads as 0 rather than null.
        /// </summary>
        public long MetadataId { get; set; }
        public List<ReportEmailNotificationRecipient> ReportEmailNotificationRecipients { get; set; }


        public ReportSchedule()
        {
        }

        /// <summary>
        /// Forwards schedule timing, formatting and attachment columns to the base, then copies the
        /// run-state values; EmailFromUser stays null.
        /// </summary>
        public ReportSchedule(long contextPointId, int dashboardId, int serviceTypeId, long reportScheduleId,
            DateTime scheduleStartDate, int scheduleTypeId, int recurrenceInterval, string daysOfWeek,
            int weekOfMonth, Int16 dayOfMonth, DateTime? nextScheduleDate, Int16 unitOfMeasureTypeId,
            string currencyCodeId, string culture, long? serviceVisitNumber, bool includeAttachmentInEmail
            , bool isFailedScheduleAll, bool isFailedScheduleEmailOnly, int retryCount, long reportStatusId, bool inProgress, long metadataId)
            : base(contextPointId, dashboardId, serviceTypeId, reportScheduleId, scheduleStartDate, scheduleTypeId, recurrenceInterval, daysOfWeek, weekOfMonth, dayOfMonth,
                  nextScheduleDate, unitOfMeasureTypeId, currencyCodeId, culture, serviceVisitNumber, includeAttachmentInEmail)
        {
            IsFailedScheduleAll = isFailedScheduleAll;
            IsFailedScheduleEmailOnly = isFailedScheduleEmailOnly;
            RetryCount = retryCount;
            ReportStatusId = reportStatusId;
            InProgress = inProgress;
            MetadataId = metadataId;
        }

        /// <summary>
        /// Forwards the full schedule row, including userId, to the base and also wraps the user
        /// columns in EmailFromUser. Run-state fields keep their defaults, e.g. RetryCount 0,
        /// InProgress false and ReportStatusId 0.
        /// </summary>
        public ReportSchedule(long reportScheduleId, string? scheduleName, long contextPointId, int serviceTypeId, int dashboardId,
              int scheduleTypeId, int recurrenceInterval, string? daysOfWeek, int weekOfMonth, Int16? dayOfMonth, Int16 unitOfMeasureTypeId,
               string currencyCodeId, string culture, DateTime scheduleStartDate, bool isScheduleEnabled, bool isNotificationEnabled,
              bool includeAttachmentInEmail, string? emailSubject, string? emailBody, DateTime? nextScheduleDate, long createdBy, long modifiedBy,
              DateTime modifiedOn, long? serviceVisitNumber, long userId, string firstName, string lastName, string emailAddress, int userTypeId
             )
             : base(reportScheduleId, scheduleName, contextPointId, serviceTypeId, dashboardId, scheduleTypeId, recurrenceInterval, daysOfWeek,
                  weekOfMonth, dayOfMonth, unitOfMeasureTypeId, currencyCodeId, culture, scheduleStartDate, isScheduleEnabled, isNotificationEnabled, includeAttachmentInEmail,
                  userId, emailSubject, emailBody, nextScheduleDate, createdBy, modifiedBy, modifiedOn, serviceVisitNumber)
        {
            EmailFromUser = new UserLight(userId, lastName, firstName, emailAddress, userTypeId);
        }

        /// <summary>
        /// Lightweight shape with ids and a schedule name only; every other member stays at its
        /// default.
        /// </summary>
        public ReportSchedule(long contextPointId, int dashboardId, int serviceTypeId, long reportScheduleId, string? scheduleName)
            : base(contextPointId, dashboardId, serviceTypeId, reportScheduleId, scheduleName)
        {
        }
    }
}
