using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Base.MyDocuments;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;

namespace Bratero.IndustrialPlatform.Library.Entity.MyDocuments
{
    /// <summary>
    /// ReportScheduleEntity stores information about scheduled reports.
    /// </summary>
    public class ReportScheduleEntity
    {
        /// <summary>
        /// Gets or sets ReportScheduleId
        /// </summary>
        /// <value>
        /// ReportScheduleId corresponds to unique Id of the scheduled report.
        /// </value>
        public long ReportScheduleId { get; set; }

        /// <summary>
        /// Gets or sets ScheduleName
        /// </summary>
        /// <value>
        /// ScheduleName corresponds to Name of the report schedule.
        /// </value>
        public string ScheduleName { get; set; }

        /// <summary>
        /// Gets or sets ContextPointId
        /// </summary>
        /// <value>
        /// ContextPointId corresponds to Id of the context point to which report schedule is associated.
        /// </value>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets ServiceTypeId
        /// </summary>
        /// <value>
        /// ServiceTypeId corresponds to Id of the service to which report scheedule is associated.
        /// </value>
        public ServiceType ServiceTypeId { get; set; }

        /// <summary>
        /// Gets or sets DashboardId
        /// </summary>
        /// <value>
        /// DashboardId corresponds to Id of the dashboard for which report schedule was defined.
        /// </value>
        public int? DashboardId { get; set; }

        /// <summary>
        /// Gets or sets DashboardName
        /// </summary>
        /// <value>
        /// DashboardName corresponds to Name of the dashboard for which report schedule was defined.
        /// </value>
        public string DashboardName { get; set; }

        /// <summary>
        /// Gets or sets ScheduleTypeId
        /// </summary>
        /// <value>
        /// ScheduleTypeId corresponds to Id of the schedule type of report schedule.
        /// </value>
        public ScheduleType ScheduleTypeId { get; set; }

        /// <summary>
        /// Gets or sets RecurrenceInterval
        /// </summary>
        /// <value>
        /// RecurrenceInterval corresponds to after how many days should report be generated for scheduled report.
        /// </value>
        public int RecurrenceInterval { get; set; }

        /// <summary>
        /// Gets or sets DaysOfWeek
        /// </summary>
        /// <value>
        /// DaysOfWeek corresponds to on which weekdays should report be generated for scheduled report.
        /// </value>
        public List<string> DaysOfWeek { get; set; }

        /// <summary>
        /// Gets or sets WeekIndex
        /// </summary>
        /// <value>
        /// WeekIndex corresponds to on which week of each month should report be generated for scheduled report.
        /// </value>
        public WeekOfMonth? WeekIndex { get; set; }

        /// <summary>
        /// Gets or sets DayOfMonth
        /// </summary>
        /// <value>
        /// DayOfMonth corresponds to on which date of each month should report be generated for scheduled report.
        /// </value>
        public int? DayOfMonth { get; set; }

        /// <summary>
        /// Gets or sets UnitOfMeasureTypeId
        /// </summary>
        /// <value>
        /// UnitOfMeasureTypeId corresponds to UnitsOfMeasureType in which report should be displayed.
        /// </value>
        public UnitsOfMeasureType UnitOfMeasureTypeId { get; set; }

        /// <summary>
        /// Gets or sets CurrencyCodeId
        /// </summary>
        /// <value>
        /// CurrencyCodeId corresponds to Id of the currency unit in which values in report should
        /// be converted in.
        /// </value>
        public string CurrencyCodeId { get; set; }

        /// <summary>
        /// Gets or sets Culture
        /// </summary>
        /// <value>
        /// Culture corresponds to culture textgroup information.
        /// </value>
        public string Culture { get; set; }

        /// <summary>
        /// Gets or sets ScheduleStartDate
        /// </summary>
        /// <value>
        /// ScheduleStartDate corresponds to Datetime when report should be generated for scheduled report.
        /// </value>
        public DateTime ScheduleStartDate { get; set; }

        /// <summary>
        /// Gets or sets ScheduleTimeSpan
        /// </summary>
        /// <value>
        /// ScheduleTimeSpan corresponds to time span of schedule start date.
        /// </value>
        public TimeSpan ScheduleTimeSpan { get; set; }

        /// <summary>
        /// Gets or sets IsScheduleEnabled
        /// </summary>
        /// <value>
        /// IsScheduleEnabled corresponds to boolean value that says report is defined for
        /// current schedule.
        /// </value>
        public bool IsScheduleEnabled { get; set; }

        /// <summary>
        /// Gets or sets IsNotificationEnabled
        /// </summary>
        /// <value>
        /// IsNotificationEnabled corresponds to boolean value that says email is triggered
        /// because of report availability.
        /// </value>
        public bool IsNotificationEnabled { get; set; }

        /// <summary>
        /// Gets or sets IncludeAttachmentInEmail
        /// </summary>
        /// <value>
        /// IncludeAttachmentInEmail corresponds to boolean value that says report should be
        /// attached or not for report related email.
        /// </value>
        public bool IncludeAttachmentInEmail { get; set; }

        /// <summary>
        /// Gets or sets EmailFromUserId
        /// </summary>
        /// <value>
        /// EmailFromUserId corresponds to userId from whom we will send email.
        /// </value>
        public long? EmailFromUserId { get; set; }

        /// <summary>
        /// Gets or sets EmailSubject
        /// </summary>
        /// <value>
        /// EmailSubject corresponds to subject that needs to added in the email.
        /// </value>
        public string EmailSubject { get; set; }

        /// <summary>
        /// Gets or sets EmailBody
        /// </summary>
        /// <value>
        /// EmailBody corresponds to body that needs to added in the email.
        /// </value>
        public string EmailBody { get; set; }

        /// <summary>
        /// Gets or sets NextScheduleDate
        /// </summary>
        /// <value>
        /// NextScheduleDate corresponds to next upcoming date on which a report
        /// needs to get generated using particular schedule.
        /// </value>
        public DateTime? NextScheduleDate { get; set; }

        /// <summary>
        /// Gets or sets CreatedBy
        /// </summary>
        /// <value>
        /// CreatedBy corresponds to Id of user who created report schedule.
        /// </value>
        public long CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedBy
        /// </summary>
        /// <value>
        /// ModifiedBy corresponds to Id of user who modified report schedule.
        /// </value>
        public long ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        /// <value>
        /// ModifiedOn corresponds to Datetime when report schedule was modified.
        /// </value>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets ServiceVisitNumber
        /// </summary>
        /// <value>
        /// ServiceVisitNumber corresponds to service in which report should be
        /// generated with matching the visit number.
        /// </value>
        public long? ServiceVisitNumber { get; set; }

        /// <summary>
        /// Parameterless form leaves DaysOfWeek, WeekIndex and DayOfMonth null and
        /// ScheduleStartDate at DateTime.MinValue.
        /// </summary>
        public ReportScheduleEntity() { }

        /// <summary>
        /// ReportScheduleEntity constructor that initializes ReportScheduleEntity object
        /// with given values.
        /// </summary>
        /// <param name="contextPointId"></param>
        /// <param name="dashboardId"></param>
        /// <param name="serviceTypeId"></param>
        /// <param name="reportScheduleId"></param>
        /// <param name="scheduleStartDate"></param>
        /// <param name="scheduleTypeId"></param>
        /// <param name="recurrenceInterval"></param>
        /// <param name="daysOfWeek"></param>
        /// <param name="weekOfMonth"></param>
        /// <param name="dayOfMonth"></param>
        /// <param name="nextScheduleDate"></param>
        /// <param name="unitOfMeasureTypeId"></param>
        /// <param name="currencyCodeId"></param>
        /// <param name="culture"></param>
        public ReportScheduleEntity
        (
            long contextPointId,
            int dashboardId,
            int serviceTypeId,
            long reportScheduleId,
            DateTime scheduleStartDate,
            int scheduleTypeId,
            int recurrenceInterval,
            string daysOfWeek,
            int weekOfMonth,
            short dayOfMonth,
            DateTime? nextScheduleDate,
            short unitOfMeasureTypeId,
            string currencyCodeId,
            string culture,
            long? serviceVisitNumber,
            bool includeAttachmentInEmail
        )
        {
            // This constructor never sets ScheduleTimeSpan, so the property stays TimeSpan.Zero
            // even when scheduleStartDate carries a time of day.
            DashboardId = dashboardId;
            ContextPointId = contextPointId;
            ServiceTypeId = (ServiceType)serviceTypeId;
            ReportScheduleId = reportScheduleId;
            ScheduleStartDate = scheduleStartDate;
            ScheduleTypeId = (ScheduleType)scheduleTypeId;
            RecurrenceInterval = recurrenceInterval;
            // daysOfWeek arrives as a JSON array text, for example ["Monday","Friday"], which
            // becomes a two-item list. When it is null, DaysOfWeek stays null instead of becoming
            // an empty list.
            if (daysOfWeek != null)
            {
                // Newtonsoft throws a JsonReaderException when the text is not valid JSON, so one
                // bad stored value makes the whole construction fail.
                var dayNames = JsonConvert.DeserializeObject<List<string>>(daysOfWeek);
                DaysOfWeek = dayNames;
            }
            // The cast does not check the value, so WeekIndex always gets a value here and is
            // never null, even when the source had none.
            WeekIndex = (WeekOfMonth)weekOfMonth;
            // A short always fits in an int, so this widening cannot overflow. DayOfMonth is
            // always set here and is never null.
            DayOfMonth = Convert.ToInt32(dayOfMonth);
            NextScheduleDate = nextScheduleDate;
            // A short is widened and cast to the enum without a check, so an id with no defined
            // UnitsOfMeasureType member is kept as is.
            UnitOfMeasureTypeId = (UnitsOfMeasureType)unitOfMeasureTypeId;
            CurrencyCodeId = currencyCodeId;
            Culture = culture;
            ServiceVisitNumber = serviceVisitNumber;
            IncludeAttachmentInEmail = includeAttachmentInEmail;
        }

        /// <summary>
        /// ReportScheduleEntity constructor that initializes ReportScheduleEntity object
        /// with given values.
        /// </summary>
        /// <param name="reportScheduleId"></param>
        /// <param name="scheduleName"></param>
        /// <param name="contextPointId"></param>
        /// <param name="serviceTypeId"></param>
        /// <param name="dashboardId"></param>
        /// <param name="scheduleTypeId"></param>
        /// <param name="recurrenceInterval"></param>
        /// <param name="daysOfWeek"></param>
        /// <param name="weekOfMonth"></param>
        /// <param name="dayOfMonth"></param>
        /// <param name="unitOfMeasureTypeId"></param>
        /// <param name="currencyCodeId"></param>
        /// <param name="culture"></param>
        /// <param name="scheduleStartDate"></param>
        /// <param name="isScheduleEnabled"></param>
        /// <param name="isNotificationEnabled"></param>
        /// <param name="includeAttachmentInEmail"></param>
        /// <param name="emailFromUserId"></param>
        /// <param name="emailSubject"></param>
        /// <param name="emailBody"></param>
        /// <param name="nextScheduleDate"></param>
        /// <param name="createdBy"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="serviceVisitNumber"></param>
        public ReportScheduleEntity
        (
            long reportScheduleId,
            string scheduleName,
            long contextPointId,
            int serviceTypeId,
            int dashboardId,
            int scheduleTypeId,
            int recurrenceInterval,
            string daysOfWeek,
            int weekOfMonth,
            short? dayOfMonth,
            short unitOfMeasureTypeId,
            string currencyCodeId,
            string culture,
            DateTime scheduleStartDate,
            bool isScheduleEnabled,
            bool isNotificationEnabled,
            bool includeAttachmentInEmail,
            long? emailFromUserId,
            string emailSubject,
            string emailBody,
            DateTime? nextScheduleDate,
            long createdBy,
            long modifiedBy,
            DateTime modifiedOn,
            long? serviceVisitNumber
        )
        {
            // Full form used when every schedule column is available. Unlike the first
            // constructor, it derives ScheduleTimeSpan and decodes the email body.
            ReportScheduleId = reportScheduleId;
            ScheduleName = scheduleName;
            ContextPointId = contextPointId;
            ServiceTypeId = (ServiceType)serviceTypeId;
            DashboardId = dashboardId;
            ScheduleTypeId = (ScheduleType)scheduleTypeId;
            RecurrenceInterval = recurrenceInterval;
            // Same rule as the other constructor. A null daysOfWeek leaves the list null, and text
            // that is not valid JSON throws.
            if (daysOfWeek != null)
            {
                var dayNames = JsonConvert.DeserializeObject<List<string>>(daysOfWeek);
                DaysOfWeek = dayNames;
            }
            WeekIndex = (WeekOfMonth)weekOfMonth;
            // The nullable short keeps its null here, unlike the first constructor, which always
            // yields a value.
            DayOfMonth = dayOfMonth;
            UnitOfMeasureTypeId = (UnitsOfMeasureType)unitOfMeasureTypeId;
            CurrencyCodeId = currencyCodeId;
            Culture = culture;
            ScheduleStartDate = scheduleStartDate;
            // Keeps only the time of day of the start date. For example, a start of 14:30:00 gives
            // 14:30:00, which a schedule can use on any day.
            ScheduleTimeSpan = scheduleStartDate.TimeOfDay;
            IsScheduleEnabled = isScheduleEnabled;
            IsNotificationEnabled = isNotificationEnabled;
            IncludeAttachmentInEmail = includeAttachmentInEmail;
            EmailFromUserId = emailFromUserId;
            EmailSubject = emailSubject;
            // HTML entities in the stored body are decoded back to characters. For example,
            // &lt;b&gt; becomes <b>. A null body stays null.
            EmailBody = WebUtility.HtmlDecode(emailBody);
            NextScheduleDate = nextScheduleDate;
            CreatedBy = createdBy;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            ServiceVisitNumber = serviceVisitNumber;
        }

        /// <summary>
        /// ReportScheduleEntity constructor that initializes ReportScheduleEntity object
        /// with given values.
        /// </summary>
        /// <param name="contextPointId"></param>
        /// <param name="dashboardId"></param>
        /// <param name="serviceTypeId"></param>
        /// <param name="reportScheduleId"></param>
        /// <param name="scheduleName"></param>
        public ReportScheduleEntity
        (
            long contextPointId,
            int dashboardId,
            int serviceTypeId,
            long reportScheduleId,
            string scheduleName
        )
        {
            // Light form with ids and name only. Every schedule field keeps its default, and
            // ScheduleTypeId is the zero value of its enum.
            ContextPointId = contextPointId;
            DashboardId = dashboardId;
            ServiceTypeId = (ServiceType)serviceTypeId;
            ReportScheduleId = reportScheduleId;
            ScheduleName = scheduleName;
        }
    }
}
