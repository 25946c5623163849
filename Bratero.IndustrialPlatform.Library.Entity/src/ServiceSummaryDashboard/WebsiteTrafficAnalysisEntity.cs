/*
 * Holds one dashboard visit record; because its only constructor takes all seven values, any code
 * that creates one must supply every field at once.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard
{
    /// <summary>
    /// One visit of a user to a service summary dashboard of a context point on a given date.
    /// </summary>
    public class WebsiteTrafficAnalysisEntity
    {
        public long WebsiteTrafficAnalysisId { get; set; }
        public long ContextPointId { get; set; }
        public int ServiceTypeId { get; set; }
        public string CosmosDbId { get; set; }
        public bool IsDefaultView { get; set; }
        public long UserId { get; set; }
        public DateTime TrafficDate { get; set; }

        /// <summary>
        /// Parameters follow the property order, id first and visit date last, and each is stored
        /// unchanged with no check, so a null cosmosDbId stays null.
        /// </summary>
        public WebsiteTrafficAnalysisEntity(long websiteTrafficAnalysisId, long contextPointId, int serviceTypeId, string cosmosDbId, bool isDefaultView, long userId, DateTime trafficDate)
        {
            WebsiteTrafficAnalysisId = websiteTrafficAnalysisId;
            ContextPointId = contextPointId;
            ServiceTypeId = serviceTypeId;
            CosmosDbId = cosmosDbId;
            IsDefaultView = isDefaultView;
            UserId = userId;
            TrafficDate = trafficDate;
        }
    }
}
