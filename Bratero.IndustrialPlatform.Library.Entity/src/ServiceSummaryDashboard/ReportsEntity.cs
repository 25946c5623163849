/*
 * Holds one report row as plain properties, filled only by a constructor that takes all twelve
 * columns in property order.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard
{
    /// <summary>
    /// One generated service summary dashboard report of a context point, with its status and
    /// audit columns.
    /// </summary>
    public class ReportsEntity
    {
        /// <summary>
        /// Nullable, unlike the context point, service type and dashboard ids, so a report can be
        /// built with no id.
        /// </summary>
        public long? ReportId { get; set; }
        public long ContextPointId { get; set; }
        public int ServiceTypeId { get; set; }
        public int DashboardId { get; set; }
        /// <summary>
        /// The status, the file size and every audit column are nullable too, so callers may pass
        /// null for any of them.
        /// </summary>
        public int? StatusTypeId { get; set; }
        public string DisplayName { get; set; }
        public string ReportName { get; set; }
        public decimal? FileSize { get; set; }
        public long? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public long? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Assigns each argument to its same-named property as given, nulls included.
        /// </summary>
        public ReportsEntity(long? reportId, long contextPointId, int serviceTypeId, int dashboardId, int? statusTypeId, string displayName, string reportName, decimal? fileSize, long? createdBy, DateTime? createdOn, long? modifiedBy, DateTime? modifiedOn)
        {
            ReportId = reportId;
            ContextPointId = contextPointId;
            ServiceTypeId = serviceTypeId;
            DashboardId = dashboardId;
            StatusTypeId = statusTypeId;
            DisplayName = displayName;
            ReportName = reportName;
            FileSize = fileSize;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
