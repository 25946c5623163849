/*
 * Describes one override entry in ManualControl.OverRides: type, optional duration, state, input
 * and output tags, and set point.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Overrides
    {
        public string OverrideType { get; set; }
        public int? DurationSeconds { get; set; }
        public string State { get; set; }
        public string OutputTag { get; set; }
        public double? SetPoint { get; set; }
        public string InputTag {  get; set; }
    }
}
