/*
 * Pairs a widget name with its display name; either may be null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
	public class WidgetProperty
	{
		public string? WidgetName { get; set; }
		public string? DisplayName { get; set; }
	}
}
