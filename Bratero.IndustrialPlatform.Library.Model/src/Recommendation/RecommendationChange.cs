/*
 * Pairs a RecommendationInstance payload with the Operation to apply to it; both types come from
 * referenced libraries.
 */
using Bratero.CorePlatform.Library.Model.Recommendation;
using Bratero.IndustrialPlatform.Library.Base.Recommendation;


namespace Bratero.IndustrialPlatform.Library.Model.Recommendation
{
    public class RecommendationChange {
        public RecommendationInstance NewValues { get; set; }
        public Operation Operation { get; set; }

    }
}
