/*
 * Groups the goal results for one shift span: a shift name, its start and end times, and one
 * GoalStatus entry per shift date.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class GoalDetails
    {
        public long SpanId { get; set; }

        public string ShiftName { get; set; }

        public DateTime StartOn { get; set; }

        public DateTime EndBefore { get; set; }

        /// <summary>
        /// Starts as an empty list, so entries can be added without a null check.
        /// </summary>
        public List<GoalStatus> GoalStatus { get; set; } = new List<GoalStatus>();
    }
}
