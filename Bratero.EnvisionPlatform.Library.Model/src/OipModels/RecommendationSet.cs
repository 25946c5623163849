/*
 * Summarizes recommendations for a context point. It holds counts of sites with actions, counts of
 * actions by impact level and by open, closed and deferred state, and the list of
 * RecommendationInstance items.
 */
using Bratero.EnvisionPlatform.Library.Base.Oip;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class RecommendationSet
    {
        public string ContextPointName { get; set; }
        /// <summary>
        /// A nullable int here, while RecommendationEntity.ContextPointId is a non-null long.
        /// </summary>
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
        /// <summary>
        /// Not a constructor parameter, so it stays 0 unless assigned.
        /// </summary>
        public int TotalDeferredActions { get; set; }
        public List<RecommendationInstance> Recommendations { get; set; }

        public RecommendationSet() { }

        /// <summary>
        /// Stores the eight counts as given; none is computed from Recommendations, which stays
        /// null like the context point fields.
        /// </summary>
        public RecommendationSet(int totalSitesWithActions,
                                  int totalActions,
                                  int totalSafetyImpactActions,
                                  int totalHighImpactActions,
                                  int totalMediumImpactActions,
                                  int totalLowImpactActions,
                                  int totalOpenActions,
                                  int totalClosedActions)
        {

            this.TotalSitesWithActions = totalSitesWithActions;
            this.TotalActions = totalActions;
            this.TotalSafetyImpactActions = totalSafetyImpactActions;
            this.TotalHighImpactActions = totalHighImpactActions;
            this.TotalMediumImpactActions = totalMediumImpactActions;
            this.TotalLowImpactActions = totalLowImpactActions;
            this.TotalOpenActions = totalOpenActions;
            this.TotalClosedActions = totalClosedActions;
        }
    }
}
