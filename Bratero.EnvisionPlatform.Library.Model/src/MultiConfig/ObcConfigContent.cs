/*
 * Typed view of an OBC configuration document. Each public field takes the JSON object under the
 * key in its JsonProperty attribute, so for example relaytimers goes to flexDaily, and a field
 * stays null when its key is missing.
 */
namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Class to store OBC cpnfiguration
    /// </summary>
    public class ObcConfigContent
    {
        [Newtonsoft.Json.JsonProperty("treatment_settings")]
        public TreatmentSettings treatmentSettings;

        [Newtonsoft.Json.JsonProperty("control_init")]
        public ControlInit controlInit;

        [Newtonsoft.Json.JsonProperty("io_settings")]
        public AnalogIO analogIO;

        [Newtonsoft.Json.JsonProperty("measurements")]
        public Measurements measurements;

        /// <summary>
        /// The relaycontrol section is read into Relays, whose setup member holds the settings for
        /// each relay.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("relaycontrol")]
        public Relays relays;

        [Newtonsoft.Json.JsonProperty("relaytimers")]
        public FlexDaily flexDaily;

        [Newtonsoft.Json.JsonProperty("biosensar_adv")]
        public BiosensarAdv biosensarAdv;

        [Newtonsoft.Json.JsonProperty("livedata")]
        public LiveData liveData;

        [Newtonsoft.Json.JsonProperty("communications")]
        public Communications communications;
    }
}
