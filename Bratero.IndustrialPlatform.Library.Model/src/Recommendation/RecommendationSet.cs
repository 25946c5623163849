/*
 * Holds counts of recommendation actions for one context point, split by impact level and by open,
 * closed and deferred state, with the recommendations themselves in a list. The context point
 * fields are nullable, so a set can exist without one.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Recommendation;
using Bratero.CorePlatform.Library.Model.Users;

namespace Bratero.IndustrialPlatform.Library.Model.Recommendation
{
    public class RecommendationSet
    {
        public string ContextPointName { get; set; }
        public int? ContextPointId { get; set; }
        public int? ContextPointTypeId { get; set; }

        public int TotalSitesWithActions { get; set; }

        public int TotalActions { get; set; }

        public int TotalSafetyImpactActions { get; set; }

        public int TotalHighImpactActions { get; set; }

        public int TotalMediumImpactActions { get; set; }

        public int TotalLowImpactActions { get; set; }

        public int TotalOpenActions { get; set; }

        public int TotalClosedActions { get; set; }

        public int TotalDeferredActions { get; set; }

        public List<RecommendationInstance> Recommendations { get; set; }

        public RecommendationSet() { }

        /// <summary>
        /// Sets eight of the nine totals. TotalDeferredActions is not a parameter and stays 0, and
        /// the context point fields and the Recommendations list stay null.
        /// </summary>
        public RecommendationSet(
            int totalSitesWithActions,
            int totalActions,
            int totalSafetyImpactActions,
            int totalHighImpactActions,
            int totalMediumImpactActions,
            int totalLowImpactActions,
            int totalOpenActions,
            int totalClosedActions)
        {
            TotalSitesWithActions = totalSitesWithActions;
            TotalActions = totalActions;
            TotalSafetyImpactActions = totalSafetyImpactActions;
            TotalHighImpactActions = totalHighImpactActions;
            TotalMediumImpactActions = totalMediumImpactActions;
            TotalLowImpactActions = totalLowImpactActions;
            TotalOpenActions = totalOpenActions;
            TotalClosedActions = totalClosedActions;
        }
    }
}
