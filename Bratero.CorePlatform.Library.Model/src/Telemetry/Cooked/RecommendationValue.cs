/*
 * Pairs a recommendation type with an optional value V.
 */
using Bratero.CorePlatform.Library.Base.Recommendation;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class RecommendationValue
    {
        public RecommendationType Type { get; set; }
        public double? V { get; set; }
    }
}
