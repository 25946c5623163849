/*
 * Describes one manual control with its type, duration, state, tags, ratio, set point and override
 * type. The constructor creates an empty OverRides list of Overrides entries, so entries can be
 * added at once. Every other field stays null.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ManualControl
    {
        public string ControlType { get; set; }
        public int? DurationSeconds { get; set; }
        public string State { get; set; }
        public string OutputTag { get; set; }
        public string InputTag { get; set; }
        public double? Ratio { get; set; }
        public double? SetPoint { get; set; }
        public string OverrideType { get; set; }
        public List<Overrides> OverRides { get; set; }

        public ManualControl()
        {
            OverRides = new List<Overrides>();
        }
    }
}
