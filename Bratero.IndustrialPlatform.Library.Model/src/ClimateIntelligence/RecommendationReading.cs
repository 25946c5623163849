/*
 * Groups the recommendations issued at one timestamp; the list stays null until assigned.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class RecommendationReading
    {
        public DateTime RecommendationTs { get; set; }

        public List<Recommendations> Recommendations { get; set; }
    }
}
