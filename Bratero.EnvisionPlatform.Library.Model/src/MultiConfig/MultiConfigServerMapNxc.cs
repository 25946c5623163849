/*
 * Maps one controller platform's configuration onto server tags. MultiConfigServerMapNxc holds the
 * platform-wide values and a list of ControlLoops. Each ControlLoops entry carries the tag
 * prefixes, alarm prefixes, setpoint names and control method indexes for one loop kind. No member
 * has an initializer, so every list, dictionary and nullable index is null until it is set.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Model to get data from Multi-config server map for NXC
    /// </summary>
    public class MultiConfigServerMapNxc
    {
        public string ControllerPlatform { get; set; }
        public string ControllerTechnology { get; set; }
        public string ModelNumber { get; set; }
        public List<string> ManualValue { get; set; }
        public List<string> MembraneTrainValues { get; set; }
        /// <summary>
        /// Each string key maps to a list of strings. Reading with the indexer throws
        /// KeyNotFoundException for a key that is not present, while TryGetValue avoids the
        /// exception.
        /// </summary>
        public Dictionary<string, List<string>> ControlSignalType { get; set; }
        public List<ControlLoops> ControlLoops { get; set; }
    }

    public class ControlLoops
    {
        /// <summary>
        /// Both dictionaries map a string key to a single string, so one loop entry can give a
        /// different type string and name string for each key.
        /// </summary>
        public Dictionary<string, string> TypeForModel { get; set; }
        public Dictionary<string, string> NameForModel { get; set; }

        public List<string> InputTagPrefix { get; set; }
        public string MonitorTagPrefix { get; set; }
        public string PhosphatePhInputTagPrefix { get; set; }
        public string AlarmTagPrefixHighFailsafeEnabled { get; set; }
        public string AlarmTagPrefixHighEnabled { get; set; }
        public string AlarmTagPrefixLowEnabled { get; set; }
        public string AlarmTagPrefixLowFailsafeEnabled { get; set; }
        public string AlarmTagPrefixHighFailsafeLimit { get; set; }
        public string AlarmTagPrefixHighLimit { get; set; }
        public string AlarmTagPrefixLowLimit { get; set; }
        public string AlarmTagPrefixLowFailsafeLimit { get; set; }
        public string EffAlertSetpoint { get; set; }
        public string EffOverrideSetpoint { get; set; }
        public string InfAlertSetpoint { get; set; }
        public string InfOverrideSetpoint { get; set; }

        public string InputDevice { get; set; }
        public string PhosphateInputDevice { get; set; }
        /// <summary>
        /// The PID method index is a list and can carry several positions, unlike the single
        /// nullable indexes below. Those nullable ints read null when a loop has no such method.
        /// </summary>
        public List<int> PidControlMethodControlMethodIndex { get; set; }
        public int? OnOffControlMethodControlMethodIndex { get; set; }
        public int? OnOff2PumpsControlMethodControlMethodIndex { get; set; }
        public int? PID2PumpsControlMethodControlMethodIndex { get; set; }
        public int? IntervalControlMethodIndex { get; set; }
        public int? SCSControlMethodIndex { get; set; }
        public int? SkidFlowControlMethodIndex { get; set; }
        public List<string> ControlMethod { get; set; }
        public List<string> DAFControlMethod { get; set; }
        public List<string> ControlSignal { get; set; }
        public List<string> ControlTagPrefix { get; set; }
        public List<string> OutputTagPrefix { get; set; }
        public List<string> ProductNameIdPrefix { get; set; }
        public string DAFControlProductNamePrefix { get; set; }
    }
}
