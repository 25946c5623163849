/*
 * Holds one summary row for a widget display name, with counts of widgets, dashboards, corps and
 * sites, all set once by the constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
	public class DashboardWidgetCount
    {
		public string DisplayName { get; set; }
		public int WidgetCount { get; set; }
		public int Dashboards { get; set; }
        public int Corps { get; set; }
        public int Sites { get; set; }

        public DashboardWidgetCount(string displayName, int widgetCount, int dashboards, int corps, int sites)
        {
            DisplayName = displayName;
            WidgetCount = widgetCount;
            Dashboards = dashboards;
            Corps = corps;
            Sites = sites;
        }
    }
}
