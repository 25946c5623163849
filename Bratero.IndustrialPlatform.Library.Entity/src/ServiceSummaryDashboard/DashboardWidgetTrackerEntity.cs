/*
 * Holds one widget tracker row as plain properties, set only through a constructor that takes all
 * eight columns in property order.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard
{
    /// <summary>
    /// One widget of a tracked dashboard, with its order and names and its system-versioned period.
    /// </summary>
    public class DashboardWidgetTrackerEntity
    {
        public long DashboardWidgetTrackerId { get; set; }
        public string CosmosDbId { get; set; }
        public int WidgetId { get; set; }
        /// <summary>
        /// An int stored as given; the class does not keep orders unique.
        /// </summary>
        public int WidgetOrder { get; set; }
        public string WidgetName { get; set; }
        /// <summary>
        /// A value separate from WidgetName; nothing here derives one from the other.
        /// </summary>
        public string DisplayName { get; set; }
        public DateTime SysStartTime { get; set; }
        public DateTime SysEndTime { get; set; }

        public DashboardWidgetTrackerEntity(long dashboardWidgetTrackerId, string cosmosDbId, int widgetId, int widgetOrder, string widgetName, string displayName, DateTime sysStartTime, DateTime sysEndTime)
        {
            // Copies each argument unchanged, with no null or range checks.
            DashboardWidgetTrackerId = dashboardWidgetTrackerId;
            CosmosDbId = cosmosDbId;
            WidgetId = widgetId;
            WidgetOrder = widgetOrder;
            WidgetName = widgetName;
            DisplayName = displayName;
            SysStartTime = sysStartTime;
            SysEndTime = sysEndTime;
        }
    }
}
