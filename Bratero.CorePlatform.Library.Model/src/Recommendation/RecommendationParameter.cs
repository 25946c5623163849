/*
 * Carries a site id, a recommendation id held as a string, a list of nullable measurement instance
 * ids, a change-applied flag, a status and an optional streak date.
 */
using Bratero.CorePlatform.Library.Base.Recommendation;
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Recommendation
{
    public class RecommendationParameter
    {
        public long? SiteId { get; set; }

        public string RecommendationId { get; set; }

        /// <summary>
        /// The list starts null, and its elements may themselves be null.
        /// </summary>
        public List<long?> MeasurementInstanceId { get; set; }
        public bool IsChangeApplied { get; set; }
        public RecommendationStatusType StatusType { get; set; }
        public DateTime? StreakAchievedOn { get; set; }

        public RecommendationParameter()
        {
        }
    }
}
