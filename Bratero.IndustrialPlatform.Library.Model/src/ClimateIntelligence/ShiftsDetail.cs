/*
 * Top-level goal view for a context point: its per-shift recommendation target, its completion
 * percent and the goal details of each shift span.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class ShiftsDetail
    {
        public long ContextPointId { get; set; }

        public int RecommendationPerShift { get; set; }

        public int GoalCompletionPercent { get; set; }

        public List<GoalDetails> GoalDetails { get; set; } = new List<GoalDetails>();
    }
}
