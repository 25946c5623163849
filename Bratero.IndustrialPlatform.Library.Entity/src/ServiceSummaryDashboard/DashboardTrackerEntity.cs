/*
 * Holds one dashboard tracker row as plain properties. Its only constructor takes all seventeen
 * columns, so there is no parameterless way to create it. Nothing in the class checks or derives a
 * value. SysStartTime and SysEndTime bound the row's period.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard
{
    /// <summary>
    /// One tracked service summary dashboard of a context point, as stored for the dashboard
    /// tracker, with its system-versioned period.
    /// </summary>
    public class DashboardTrackerEntity
    {
        public long DashboardTrackerId { get; set; }
        /// <summary>
        /// A string key, unlike the numeric ids beside it.
        /// </summary>
        public string CosmosDbId { get; set; }
        public long ContextPointId { get; set; }
        public int DashboardId { get; set; }
        public string DashboardName { get; set; }
        public int ServiceTypeId { get; set; }
        public int ServiceSubTypeId { get; set; }
        public int TabOrder { get; set; }
        /// <summary>
        /// Kept apart from TabOrder; the class sets both on their own and keeps no relation between
        /// them.
        /// </summary>
        public int TabIndex { get; set; }
        public long GroupCpId { get; set; }
        public int FilterDurationInDays { get; set; }
        /// <summary>
        /// A decimal, so a size is kept exactly as given rather than as a binary fraction.
        /// </summary>
        public decimal FileSize { get; set; }
        public bool IsDefaultView { get; set; }
        /// <summary>
        /// Only a stored flag; setting it removes nothing here.
        /// </summary>
        public bool IsDelete { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime SysStartTime { get; set; }
        public DateTime SysEndTime { get; set; }

        /// <summary>
        /// Takes every column in storage order.
        /// </summary>
        public DashboardTrackerEntity(long dashboardTrackerId, string cosmosDbId, long contextPointId, int dashboardId, string dashboardName, int serviceTypeId, int serviceSubTypeId, int tabOrder, int tabIndex, long groupCpId, int filterDurationInDays, decimal fileSize, bool isDefaultView, bool isDelete, long modifiedBy, DateTime sysStartTime, DateTime sysEndTime)
        {
            // Each parameter goes straight to its same-named property with no checks, so null
            // names and any numbers pass through.
            DashboardTrackerId = dashboardTrackerId;
            CosmosDbId = cosmosDbId;
            ContextPointId = contextPointId;
            DashboardId = dashboardId;
            DashboardName = dashboardName;
            ServiceTypeId = serviceTypeId;
            ServiceSubTypeId = serviceSubTypeId;
            TabOrder = tabOrder;
            TabIndex = tabIndex;
            GroupCpId = groupCpId;
            FilterDurationInDays = filterDurationInDays;
            FileSize = fileSize;
            IsDefaultView = isDefaultView;
            IsDelete = isDelete;
            ModifiedBy = modifiedBy;
            SysStartTime = sysStartTime;
            SysEndTime = sysEndTime;
        }
    }
}
