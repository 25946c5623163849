/*
 * Describes the control configuration for one controller platform. Unlike the string platforms of
 * the Ngc and Cassady maps, the platform here is typed as AutomaticDataSourceType. Alongside it
 * sit manual values, membrane train values, control signal types keyed by name, and a list of
 * ControlLoops holding per-loop tag prefixes and control-method settings.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig;

public class MultiConfigServerMapNxc
{
    public AutomaticDataSourceType ControllerPlatform { get; set; }
    public List<string> ManualValue { get; set; }
    public List<string> MembraneTrainValues { get; set; }
    /// <summary>
    /// Each key owns its own list of signal type strings. Reading an absent key through the indexer
    /// throws KeyNotFoundException, whereas TryGetValue reports false.
    /// </summary>
    public Dictionary<string,List<string>> ControlSignalType { get; set; }
    public List<ControlLoops> ControlLoops { get; set; }
}

public class ControlLoops
{
    /// <summary>
    /// Maps one string to another per model entry; the dictionary is null until assigned.
    /// </summary>
    public Dictionary<string, string> TypeForModel { get; set; }
    public List<string> InputTagPrefix { get; set; }
    /// <summary>
    /// Eight alarm tag prefixes cover every combination of failsafe or normal, high or low, and
    /// enabled or limit (2 × 2 × 2 = 8).
    /// </summary>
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
    /// <summary>
    /// Only the PID index is a list, because it can hold several indexes. The other method indexes
    /// are single nullable ints that stay null when not set.
    /// </summary>
    public List<int>? PidControlMethodControlMethodIndex { get; set; }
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
    public List<string> ProductNameIdPrefix { get; set; }
    public string DAFControlProductNamePrefix { get; set; }
}
