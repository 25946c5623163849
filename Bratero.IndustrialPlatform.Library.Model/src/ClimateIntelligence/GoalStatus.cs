/*
 * Records, for one shift date, a streak goal count and whether that shift's streak was achieved.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class GoalStatus
    {
        public DateTime ShiftDate { get; set; }

        public int StreakGoalCount { get; set; }

        public bool IsShiftStreakAchieved { get; set; }
    }
}
