using System;
namespace Bratero.IndustrialPlatform.Library.Entity.MyDocuments
{
    /// <summary>
    /// ReportStatusEntity stores information about reports that are generated using different configurations.
    /// </summary>
    public class ReportStatusEntity
    {
        /// <summary>
        /// Gets or sets ReportStatusId
        /// </summary>
        /// <value>
        /// ReportStatusId corresponds to unique Id for schedule report generated.
        /// </value>
        public long ReportStatusId { get; set; }

        /// <summary>
        /// Gets or sets ReportScheduleId
        /// </summary>
        /// <value>
        /// ReportScheduleId corresponds to unique Id for the report schedule for which report is generated.
        /// </value>
        public long ReportScheduleId { get; set; }

        /// <summary>
        /// Gets or sets NextScheduleDatetime
        /// </summary>
        /// <value>
        /// NextScheduleDatetime corresponds to Datetime when report generation is scheduled.
        /// </value>
        public DateTime? NextScheduleDatetime { get; set; }

        /// <summary>
        /// Gets or sets LastScheduleRuntime
        /// </summary>
        /// <value>
        /// LastScheduleRuntime corresponds to Datetime when report generation was started.
        /// </value>
        public DateTime? LastScheduleRuntime { get; set; }

        /// <summary>
        /// Gets or sets IsSuccess
        /// </summary>
        /// <value>
        /// IsSuccess corresponds to bool flag that says report generation was successful or not.
        /// </value>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Gets or sets IsPdfGenerated
        /// </summary>
        /// <value>
        /// IsPdfGenerated corresponds to bool flag that says pdf was able to successfully
        /// generated or not.
        /// </value>
        public bool IsPdfGenerated { get; set; }

        /// <summary>
        /// Gets or sets IsEmailSent
        /// </summary>
        /// <value>
        /// IsEmailSent corresponds to bool flag that says email notification was sent or not
        /// related to report generation.
        /// </value>
        public bool IsEmailSent { get; set; }

        /// <summary>
        /// Gets or sets RetryCount
        /// </summary>
        /// <value>
        /// RetryCount correponds to number of retries(max to 3) after which report was
        /// not successfully generated.
        /// </value>
        public int RetryCount { get; set; }

        /// <summary>
        /// Gets or sets InProgress
        /// </summary>
        /// <value>
        /// InProgress corresponds to bool flag that says report generation is in progress.
        /// </value>
        public bool InProgress { get; set; }

        /// <summary>
        /// Parameterless form leaves both schedule times null, all flags false and RetryCount at 0.
        /// </summary>
        public ReportStatusEntity() { }

        /// <summary>
        /// ReportStatusEntity constructor that initializes ReportStatusEntity object with given values.
        /// </summary>
        /// <param name="reportStatusId"></param>
        /// <param name="reportScheduleId"></param>
        /// <param name="nextScheduleDatetime"></param>
        /// <param name="lastScheduleRuntime"></param>
        /// <param name="isSuccess"></param>
        /// <param name="isPdfGenerated"></param>
        /// <param name="isEmailSent"></param>
        /// <param name="retryCount"></param>
        /// <param name="inProgress"></param>
        public ReportStatusEntity
        (
            long reportStatusId,
            long reportScheduleId,
            DateTime nextScheduleDatetime,
            DateTime lastScheduleRuntime,
            bool isSuccess,
            bool isPdfGenerated,
            bool isEmailSent,
            int retryCount,
            bool inProgress
        )
        {
            // This form takes non-nullable DateTimes, so both NextScheduleDatetime and
            // LastScheduleRuntime always hold a value. Use the parameterless form when either time
            // is unknown.
            ReportStatusId = reportStatusId;
            ReportScheduleId = reportScheduleId;
            NextScheduleDatetime = nextScheduleDatetime;
            LastScheduleRuntime = lastScheduleRuntime;
            IsSuccess = isSuccess;
            IsPdfGenerated = isPdfGenerated;
            IsEmailSent = isEmailSent;
            // No cap is applied here. The limit of 3 in the property comment is not checked by
            // this type.
            RetryCount = retryCount;
            InProgress = inProgress;
        }

        /// <summary>
        /// ReportStatusEntity constructor that initializes ReportStatusEntity object with given values.
        /// </summary>
        /// <param name="reportStatusId"></param>
        /// <param name="nextScheduleDatetime"></param>
        /// <param name="reportScheduleId"></param>
        public ReportStatusEntity
        (
            long reportStatusId,
            DateTime nextScheduleDatetime,
            long reportScheduleId
        )
        {
            // Builds a pending status row. LastScheduleRuntime stays null and every flag is false,
            // including InProgress.
            ReportStatusId = reportStatusId;
            NextScheduleDatetime = nextScheduleDatetime;
            ReportScheduleId = reportScheduleId;
        }
    }
}
