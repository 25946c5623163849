/*
 * Links a context point to a report. The report is given either as a single URL or as report,
 * group and dataset ids plus a name, depending on which constructor is used.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.ContextPointReport
{
    public class ContextPointReportEntity
    {
		public long ContextPointId { get; set; }
		public string? PowerBIReportUrl { get; set; }
		public string? ReportId { get; set; }
		public string? ReportName { get; set; }
		public string? GroupId { get; set; }
		public string? DatasetId { get; set; }

		public ContextPointReportEntity()
        {
        }

		/// <summary>
		/// URL form: ReportId, GroupId, DatasetId and ReportName stay null.
		/// </summary>
		public ContextPointReportEntity(long contextPointId, string? powerBIReportUrl)
        {
            ContextPointId = contextPointId;
            PowerBIReportUrl = powerBIReportUrl;
        }
		/// <summary>
		/// Id form: PowerBIReportUrl stays null. The arguments run reportId, groupId, datasetId,
		/// reportName, which differs from the property order, so watch positional calls with four
		/// adjacent strings.
		/// </summary>
		public ContextPointReportEntity(long contextPointId, string? reportId, string? groupId, string? datasetId, string? reportName)
		{
            ContextPointId = contextPointId;
            ReportId = reportId;
            GroupId = groupId;
            DatasetId = datasetId; 
            ReportName = reportName;
		}
    }
}
