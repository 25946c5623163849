/*
 * Describes one recommendation by its GUID string, emission type and status, with the readings
 * collected for it; ReadingsCollection stays null until assigned.
 */
using Bratero.CorePlatform.Library.Base.Recommendation;

namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class Recommendations
    {
        public string RecommendationGuid { get; set; }

        public CarbonEmissionType CarbonEmissionType { get; set; }

        public RecommendationStatusType StatusType { get; set; }

        public List<ReadingsCollection> ReadingsCollection { get; set; }
    }
}
