/*
 * Holds the goal settings for one context point: a recommendation count per shift and a completion
 * percent, plus who last modified them and when. The parameterless constructor leaves the numbers
 * at zero and ModifiedOn at DateTime.MinValue.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.ClimateIntelligence
{
    public class GoalTargetConfigurationEntity
    {
        public long ContextPointId { get; set; }
        public int RecommendationNeedsPerShift { get; set; }
        /// <summary>
        /// No range check is made, so values below 0 or above 100 are stored as given.
        /// </summary>
        public int GoalCompletionPercent { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }

        public GoalTargetConfigurationEntity()
        {
        }

        public GoalTargetConfigurationEntity(long contextPointId, int recommendationNeedsPerShift, int goalCompletionPercent, DateTime modifiedOn, long modifiedBy)
        {
            ContextPointId = contextPointId;
            RecommendationNeedsPerShift = recommendationNeedsPerShift;
            GoalCompletionPercent = goalCompletionPercent;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
        }
    }
}
