/*
 * Wraps a ServiceSummary with the previous page's default dashboard id, the rich text editors to
 * add and the editor guids to delete. Both lists start empty rather than null.
 */
using Bratero.IndustrialPlatform.Library.Model.RichTextEditors;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class ServiceSummaryDetail
	{
		public int? PreviousPageDefaultDashboardId { get; set; }
		public ServiceSummary? ServiceSummary { get; set; }
		public List<RichTextEditorDetail> AddRtes { get; set; } = new();
		public List<string> RteGuidsToDelete { get; set; } = new();
	}
}
