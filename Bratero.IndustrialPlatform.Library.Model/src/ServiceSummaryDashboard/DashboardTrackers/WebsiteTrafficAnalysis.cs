/*
 * Gives the website traffic entity a public constructor that forwards its seven values unchanged:
 * a record id, context point, service type, CosmosDbId, default-view flag, user and date.
 */
using Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
	public class WebsiteTrafficAnalysis : WebsiteTrafficAnalysisEntity
	{
		public WebsiteTrafficAnalysis(long websiteTrafficAnalysisId, long contextPointId, int serviceTypeId, string cosmosDbId, bool isDefaultView, long userId, DateTime trafficDate) : base(websiteTrafficAnalysisId, contextPointId, serviceTypeId, cosmosDbId, isDefaultView, userId, trafficDate)
		{
		}
	}
}
