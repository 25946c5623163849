/*
 * Typed view of one NXC configuration document in JSON. Each public field receives the top-level
 * object under the key named in its JsonProperty attribute, so the C# field name and the JSON key
 * are independent. Newtonsoft leaves a field null when its key is absent, so a document that has
 * only some sections yields a partly filled object, and readers must check each section for null.
 * The members are public fields rather than properties, and Newtonsoft reads and writes them the
 * same way.
 */
namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Class to store Nxc Cpnfiguration
    /// </summary>
    public class NxcConfigContent
    {
        [Newtonsoft.Json.JsonProperty("systemconfig")]
        public SystemVars SystemVars;

        [Newtonsoft.Json.JsonProperty("timer")]
        public Timer Timer;

        [Newtonsoft.Json.JsonProperty("alarms")]
        public Alarms Alarms;

        [Newtonsoft.Json.JsonProperty("fmconfig")]
        public FmConfig FmConfig;

        [Newtonsoft.Json.JsonProperty("inputs")]
        public Inputs Inputs;

        [Newtonsoft.Json.JsonProperty("interval")]
        public Interval Interval;

        [Newtonsoft.Json.JsonProperty("outputs")]
        public Outputs Outputs;

        [Newtonsoft.Json.JsonProperty("pid")]
        public Pid Pid;

        [Newtonsoft.Json.JsonProperty("raw_counts")]
        public RawCounts RawCounts;

        [Newtonsoft.Json.JsonProperty("status")]
        public SensorStatus SensorStatus;

        [Newtonsoft.Json.JsonProperty("set_alarms")]
        public AlarmSetting AlarmSetting;

        [Newtonsoft.Json.JsonProperty("set_cal")]
        public SetCal SetCal;

        [Newtonsoft.Json.JsonProperty("external")]
        public External External;

        [Newtonsoft.Json.JsonProperty("set_external")]
        public SetExternal SetExternal;

        [Newtonsoft.Json.JsonProperty("set_interval")]
        public SetInterval SetInterval;

        [Newtonsoft.Json.JsonProperty("set_misc")]
        public Misc Misc;

        [Newtonsoft.Json.JsonProperty("set_outputs")]
        public SetOutputs SetOutputs;

        [Newtonsoft.Json.JsonProperty("set_pid")]
        public SetPId SetPId;

        [Newtonsoft.Json.JsonProperty("set_sampler")]
        public SetSampler SetSampler;

        [Newtonsoft.Json.JsonProperty("set_spc")]
        public SetSpc SetSpc;

        /// <summary>
        /// This key is mixed case, unlike the others. When reading, Newtonsoft first tries an exact
        /// match and then falls back to a case-insensitive one.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("SetpointControlConfig")]
        public SetPoint SetPoint;

        [Newtonsoft.Json.JsonProperty("settings")]
        public SetUp SetUp;

        [Newtonsoft.Json.JsonProperty("moc")]
        public Moc Moc;

        [Newtonsoft.Json.JsonProperty("calibrate")]
        public Calibrate Calibrate;

        [Newtonsoft.Json.JsonProperty("composite")]
        public Composite Composite;

        [Newtonsoft.Json.JsonProperty("eventlogs")]
        public EventLogs EventLogs;

        [Newtonsoft.Json.JsonProperty("logs")]
        public Logs Logs;

        [Newtonsoft.Json.JsonProperty("network")]
        public SystemNetwork SystemNetwork;

        [Newtonsoft.Json.JsonProperty("sampler")]
        public Sampler Sampler;

        [Newtonsoft.Json.JsonProperty("scada")]
        public Scada Scada;

        /// <summary>
        /// The lowercase field name has no effect on the JSON key, which stays menuconfig because
        /// of the attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("menuconfig")]
        public Menu menu;

        [Newtonsoft.Json.JsonProperty("manualcontrols")]
        public NxcManualControl NxcManualControl;
    }
}
