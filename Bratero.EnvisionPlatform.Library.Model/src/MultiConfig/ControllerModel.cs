/*
 * Plain data holders for one controller entry read from a controller configuration list. A
 * ControllerModel carries the controller identity and option lists and owns a list of ControlLoop
 * entries, each of which owns its own LiveDataNames entries. The types have no behaviour: every
 * member is an auto-property with a public setter, so a serializer or caller fills them, and
 * readers must handle any member that stays null.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Controller model to get data from controller config list
    /// </summary>
    public class ControllerModel
    {
        public string ControllerPlatform { get; set; }
        public string ControllerTechnology { get; set; }
        public string ModelNumber { get; set; }
        public List<string> TimerFeedInterval { get; set; }
        public List<string> DayValues { get; set; }
        public List<string> ManualOverrideType { get; set; }
        public List<string> ManualValue { get; set; }

        /// <summary>
        /// This list stays null, not empty, when the source omits the loops, because no initializer
        /// creates it.
        /// </summary>
        public List<ControlLoop> ControlLoops { get; set; }
    }

    /// <summary>
    /// Control loops from the controller list
    /// </summary>
    public class ControlLoop
    {
        public string type { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The tag suffix fields are nullable ints, so a loop that leaves out a suffix reads as
        /// null rather than 0, and 0 remains a usable suffix value.
        /// </summary>
        public int? ProductTagSuffixTrasar { get; set; }
        public int? MeasurementTagSuffixTrasar { get; set; }
        public int? RelayTagSuffixTrasar { get; set; }
        public int? ProductTagSuffixTaggedPolymer { get; set; }
        public int? MeasurementTagSuffixTaggedPolymer { get; set; }
        public int? RelayTagSuffixTaggedPolymer { get; set; }
        public int? ProductTagSuffix { get; set; }
        public int? MeasurementTagSuffix { get; set; }
        public int? RelayTagSuffix { get; set; }
        public int? SlugProductTagSuffix { get; set; }
        public List<string> SensorState { get; set; }
        public List<string> InputDevice { get; set; }
        public List<string> ControlMethod { get; set; }
        public List<string> ControlSignal { get; set; }
        public string AnalogInputTagName1 { get; set; }
        public string AnalogInputTagName2 { get; set; }
        public List<string> OutputTagName { get; set; }
        public List<LiveDataNames> LiveDataNames { get; set; }
        /// <summary>
        /// This flag is false when the source does not supply it.
        /// </summary>
        public bool HasProductRelayTag { get; set; }
    }

    /// <summary>
    /// Live Data names and tags
    /// </summary>
    public class LiveDataNames
    {
        public string Label { get; set; }
        public string UnitOfMeasure { get; set; }

        public string LiveDataTag { get; set; }
    }
}
