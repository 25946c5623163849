/*
 * Pairs a ServiceSummary with nullable add/update and delete outcomes for rich text editors, a
 * string map of failed editors that starts empty, and a flag marking a widget mandatory.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class ServiceSummaryReturnDetail
	{
		public bool? IsRteAddOrUpdateSuccess { get; set; }
		public bool? IsRteDeleteSuccess { get; set; }
		public Dictionary<string, string> FailedRTEs { get; set; } = new();
		public ServiceSummary? ServiceSummary { get; set; }
		public bool IsFiWidgetMandatory { get; set; }
	}
}
