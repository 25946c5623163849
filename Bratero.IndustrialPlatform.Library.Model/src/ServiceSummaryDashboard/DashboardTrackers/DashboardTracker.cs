/*
 * Gives the dashboard tracker entity a public constructor that forwards all seventeen values
 * unchanged: tracker id, CosmosDbId, context point, dashboard id and name, service type and
 * sub-type, tab placement, group, filter duration, file size, flags, modifier and start and end
 * times.
 */
using Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
	public class DashboardTracker : DashboardTrackerEntity
	{
		public DashboardTracker(long dashboardTrackerId, string cosmosDbId, long contextPointId, int dashboardId, string dashboardName, int serviceTypeId, int serviceSubTypeId, int tabOrder, int tabIndex, long groupCpId, int filterDurationInDays, decimal fileSize, bool isDefaultView, bool isDelete, long modifiedBy, DateTime sysStartTime, DateTime sysEndTime)
			: base(dashboardTrackerId, cosmosDbId, contextPointId, dashboardId, dashboardName, serviceTypeId, serviceSubTypeId, tabOrder, tabIndex, groupCpId, filterDurationInDays, fileSize, isDefaultView, isDelete, modifiedBy, sysStartTime, sysEndTime)
		{
		}
	}
}
