/*
 * Describes one report stored for a context point under a service type: its name, display name,
 * creation time, context point type and sub-type, and an optional file size, all set by a single
 * constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class SSdReport
	{
		public long ContextPointId { get; set; }
		public int ServiceTypeId { get; set; }
		public string? ReportName { get; set; }
		public string? DisplayName { get; set; }
		public DateTime CreatedOn { get; set; }
		public int ContextPointTypeId { get; set; }
		public int ContextPointSubTypeId { get; set; }
		/// <summary>
		/// Nullable here, unlike the non-nullable decimal size on DashboardTracker, so a report row
		/// may have no size.
		/// </summary>
		public decimal? FileSize { get; set; }

        public SSdReport(long contextPointId, int serviceTypeId, string? reportName, string? displayName, DateTime createdOn, int contextPointTypeId, int contextPointSubTypeId, decimal? fileSize)
        {
            ContextPointId = contextPointId;
            ServiceTypeId = serviceTypeId;
            ReportName = reportName;
            DisplayName = displayName;
            CreatedOn = createdOn;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            FileSize = fileSize;
        }
    }
}
