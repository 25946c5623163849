/*
 * Groups one ContextPointPerformanceCounts tally with a list of ContextPointPerformance rows so
 * they travel together as one object.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
    using System.Collections.Generic;

    public class ContextPointPerformanceSummary
    {
        public ContextPointPerformanceCounts ContextPointPerformanceCounts { get; set; }

        public List<ContextPointPerformance> ContextPointPerformances { get; set; }

        /// <summary>
        /// Both properties stay null until a caller assigns them, so readers must check for null
        /// before use.
        /// </summary>
        public ContextPointPerformanceSummary()
        {
        }
    }
}
