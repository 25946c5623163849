/*
 * Pairs a dashboard's identity and settings (CosmosDbId, id, name, group context point, filter
 * duration and modifier) with one widget's name and display name, so each instance is one
 * dashboard-widget combination.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
    public class DashboardWidgetTrackerMap
    {
        public string CosmosDbId { get; set; }
        public int DashboardId { get; set; }
        public string DashboardName { get; set; }
        public long GroupCpId { get; set; }
        /// <summary>
        /// Declared long here, while DashboardWidgetTrackerXtab uses int for the same-named value.
        /// </summary>
        public long FilterDurationInDays { get; set; }
        public long ModifiedBy { get; set; }	
        public string WidgetName { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// The parameter is named filterationDurationInDays but is stored in FilterDurationInDays.
        /// </summary>
        public DashboardWidgetTrackerMap(string cosmosDbId, int dashboardId, string dashboardName, long groupCpId, long filterationDurationInDays, long modifiedBy, string widgetName, string displayName)
        {
            CosmosDbId = cosmosDbId;
            DashboardId = dashboardId;
            DashboardName = dashboardName;
            GroupCpId = groupCpId;
            FilterDurationInDays = filterationDurationInDays;
            ModifiedBy = modifiedBy;
            WidgetName = widgetName;
            DisplayName = displayName;
        }
    }
}
