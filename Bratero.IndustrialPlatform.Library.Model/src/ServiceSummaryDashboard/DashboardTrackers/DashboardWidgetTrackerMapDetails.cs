/*
 * Adds to the widget tracker map entity an optional list of widget name and display-name pairs.
 */
using Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
	public class DashboardWidgetTrackerMapDetails : DashboardWidgetTrackerMapEntity
	{
		public List<WidgetProperty>? Widgets { get; set; }
	}
}
