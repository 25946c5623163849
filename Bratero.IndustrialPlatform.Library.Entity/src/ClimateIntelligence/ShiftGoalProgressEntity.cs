/*
 * Records that a context point reached a streak for a recommendation at a given time, along with
 * who created the record and when. Both constructors only assign values; none is checked.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.ClimateIntelligence
{
    public class ShiftGoalProgressEntity
    {

        public long ContextPointId { get; set; }
        public string? RecommendationId { get; set; }

        public DateTime StreakAchievedOn { get; set; }

        public DateTime CreatedOn { get; set; }

        public long CreatedBy { get; set; }

        public ShiftGoalProgressEntity()
        {
        }

        /// <summary>
        /// Arguments follow the property order one to one. A null recommendationId is accepted and
        /// stored as null.
        /// </summary>
        public ShiftGoalProgressEntity(long contextPointId, string? recommendationId, DateTime streakAchievedOn, DateTime createdOn, long createdBy)
        {
            ContextPointId = contextPointId;
            RecommendationId = recommendationId;
            StreakAchievedOn = streakAchievedOn;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
        }
    }
}
