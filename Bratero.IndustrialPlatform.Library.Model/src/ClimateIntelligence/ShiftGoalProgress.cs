/*
 * Model form of the shift goal progress entity, recording when a streak was achieved for a context
 * point and a recommendation.
 */
using Bratero.IndustrialPlatform.Library.Entity.ClimateIntelligence;

namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class ShiftGoalProgress : ShiftGoalProgressEntity
    {
        public ShiftGoalProgress() 
        {
        }

        /// <summary>
        /// Forwards each argument unchanged to the base constructor.
        /// </summary>
        public ShiftGoalProgress(long contextPointId, string recommendationId, DateTime streakAchievedOn, DateTime createdOn, long createdBy) : base(contextPointId, recommendationId, streakAchievedOn, createdOn, createdBy)
        {
        }
    }
}
