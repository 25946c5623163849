/*
 * Wraps a ServiceSummaryData with the previous page's default dashboard id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class ServiceSummaryDataDetail
	{
		public int? PreviousPageDefaultDashboardId { get; set; }
		public ServiceSummaryData? ServiceSummaryData { get; set; }
	}
}
