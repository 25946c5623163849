/*
 * Carries only the list of readings used to draw an alarm graph.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// Model for AlarmGraphDetails
    /// </summary>
    public class AlarmGraphDetails
    {
        /// <summary>
        /// ReadingList
        /// </summary>
        public List<Bratero.CybeDor.Azure.Core.Library.Model.Alarms.Reading> ReadingList { get; set; }

        /// <summary>
        /// AlarmGraphDetails
        /// </summary>
        public AlarmGraphDetails()
        {
            // The list starts empty, so a graph with no readings is an empty list rather than
            // null.
            ReadingList = new List<Bratero.CybeDor.Azure.Core.Library.Model.Alarms.Reading>();
        }
    }
}
