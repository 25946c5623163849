using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// the <relaycontrol> element.
    /// </summary>
    [XmlRoot("relaycontrol")]
    public class Relays
    {
        /// <summary>
        /// Only the JSON key is set here. XmlRoot names the root element, but the members below use
        /// default XML names.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("setup")]
        public RelaySetup setup { get; set; }
    }

    public class RelaySetup
    {
        /// <summary>
        /// <email> element   
        /// </summary>
        public string email { get; set; }

        /// <summary> <noflow> element   
        /// <para>Relay under cpoint if flow measurement is unavailable  </para>     
        /// </summary>
        public string noflow { get; set; }

        /// <summary> <nofloact> element   
        /// <para>Relay state under cpoint if flow measurement is unavailable </para>     
        /// </summary>
        public string nofloact { get; set; }

        /// <summary> <alrmondly> element   
        /// <para>Alarm relay on holdoff delay time</para>     
        /// </summary>
        public string alrmondly { get; set; }

        /// <summary> <alrmoffdly> element   
        /// <para>Alarm relay off holdoff delay time </para>     
        /// </summary>
        public string alrmoffdly { get; set; }

        /// <summary> <fsact1> element   
        /// <para>Relay1 state in failsafe state </para>     
        /// </summary>
        public string fsact1 { get; set; }

        /// <summary> <fsact2> element   
        /// <para>Relay2 state in failsafe state </para>     
        /// </summary>
        public string fsact2 { get; set; }

        /// <summary> <fsact3> element   
        /// <para>Relay3 state in failsafe state </para>     
        /// </summary>
        public string fsact3 { get; set; }

        /// <summary> <fsact4> element   
        /// <para>Relay4 state in failsafe state </para>     
        /// </summary>
        public string fsact4 { get; set; }

        /// <summary> <fsact5> element   
        /// <para>Relay5 state in failsafe state </para>     
        /// </summary>
        public string fsact5 { get; set; }

        /// <summary> <fsact6> element   
        /// <para>Relay6 state in failsafe state </para>     
        /// </summary>
        public string fsact6 { get; set; }

        /// <summary> <fsact7> element   
        /// <para>Relay7 state in failsafe state </para>     
        /// </summary>
        public string fsact7 { get; set; }

        /// <summary> <relay1> element   
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Relay1")]
        public Relay relay1 { get; set; }

        /// <summary> <relay2> element   
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Relay2")]
        public Relay relay2 { get; set; }

        /// <summary> <relay3> element   
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Relay3")]
        public Relay relay3 { get; set; }

        /// <summary> <relay4> element   
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Relay4")]
        public Relay relay4 { get; set; }

        /// <summary> <relay5> element   
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Relay5")]
        public Relay relay5 { get; set; }

        /// <summary> <relay6> element   
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Relay6")]
        public Relay relay6 { get; set; }

        /// <summary> <relay7> element   
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Relay7")]
        public Relay relay7 { get; set; }
    }

    /// <summary>
    /// All relay settings are strings taken as sent, and units and ranges are not checked in this
    /// type.
    /// </summary>
    public class Relay
    {
        /// <summary> <name> element   
        /// <para>Releay name  </para>   
        /// </summary>
        public string name { get; set; }

        /// <summary> <time_lim> element   
        /// <para>Releay Time Limit</para>   
        /// </summary>
        public string time_lim { get; set; }

        /// <summary> <default_dc> element   
        /// <para>Releay Default Duty Cycle</para>   
        /// </summary>
        public string default_dc { get; set; }

        /// <summary> <hi_dc> element   
        /// <para>Releay Dury Cycle High</para>   
        /// </summary>
        public string hi_dc { get; set; }

        /// <summary> <lo_dc> element   
        /// <para>Releay Dury Cycle Low</para>   
        /// </summary>
        public string lo_dc { get; set; }

        /// <summary> <rate> element   
        /// <para>Relay Updation Rate</para>   
        /// </summary>
        public string rate { get; set; }

        /// <summary> <state> element   
        /// <para>Releay State  </para>   
        /// </summary>
        public string state { get; set; }

        /// <summary> <duration> element   
        /// <para>Successive duty cycles alarms for same parameter occurs in the  given time  </para>   
        /// </summary>
        public string duration { get; set; }
    }
}
