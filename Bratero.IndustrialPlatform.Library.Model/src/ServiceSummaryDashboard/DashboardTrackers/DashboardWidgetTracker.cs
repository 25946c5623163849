/*
 * Gives the dashboard widget tracker entity a public constructor that forwards all eight values
 * unchanged: tracker id, CosmosDbId, widget id, order, names, and start and end times.
 */
using Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
	public class DashboardWidgetTracker : DashboardWidgetTrackerEntity
	{
		public DashboardWidgetTracker(long dashboardWidgetTrackerId, string cosmosDbId, int widgetId, int widgetOrder, string widgetName, string displayName, DateTime sysStartTime, DateTime sysEndTime)
			: base(dashboardWidgetTrackerId, cosmosDbId, widgetId, widgetOrder, widgetName, displayName, sysStartTime, sysEndTime)
		{
		}
	}
}
