namespace Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard
{
    /// <summary>
    /// The dashboard side of the tracker-to-widget map: the dashboard columns of a
    /// DashboardWidgetTrackerMap row, whose widget columns the model keeps as a list.
    /// </summary>
    public class DashboardWidgetTrackerMapEntity
    {
        public string CosmosDbId { get; set; }
        public int DashboardId { get; set; }
        public string DashboardName { get; set; }
        public long GroupCpId { get; set; }
        public long FilterDurationInDays { get; set; }
        public long ModifiedBy { get; set; }
    }
}
