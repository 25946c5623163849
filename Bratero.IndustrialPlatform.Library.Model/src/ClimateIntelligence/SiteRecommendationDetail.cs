/*
 * Summarises the recommendations for one site: how many were generated and how many completed,
 * plus a nullable completion percentage.
 */
using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class SiteRecommendationDetail
    {
        public Site Site { get; set; }

        public long NoOfRecommendationGenerated { get; set; }

        public long NoOfRecommendationCompleted { get; set; }

        public double? RecommendationCompletionPercentage { get; set; }
    }
}
