/*
 * Holds one snapshot of live readings from JSON, mapping short keys to named string properties.
 * These include rly1 to rly7, di1 to di4, the wm1 and wm2 current and previous values, the NDM
 * fields and alrm1 to alrm5. Every value is a string, so callers must parse readings and handle
 * null when a key is absent. Some properties rename their key while others keep it, so the JSON
 * key is the contract to preserve.
 */
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class LiveData
    {
        /// <summary>
        /// Keys p1 and p2 map to TrasarValue and TagValue, so renaming either C# property leaves
        /// its JSON key unchanged as long as the attribute stays.
        /// </summary>
        [JsonProperty("p1")]
        public string TrasarValue { get; set; }
        [JsonProperty("p2")]
        public string TagValue { get; set; }
        [JsonProperty("rz")]
        public string Rz { get; set; }
        [JsonProperty("rs")]
        public string Rs { get; set; }
        [JsonProperty("pbt")]
        public string pbt { get; set; }
        [JsonProperty("turb")]
        public string turb { get; set; }

        [JsonProperty("bkgd")]
        public string bkgd { get; set; }

        /// <summary>
        /// Underscored keys such as cell_foul need this attribute, because Json.NET's default
        /// matching ignores case but not underscores.
        /// </summary>
        [JsonProperty("cell_foul")]
        public string CellFouling { get; set; }

        [JsonProperty("cond")]
        public string Conductivity { get; set; }

        [JsonProperty("ph")]
        public string Ph { get; set; }

        [JsonProperty("orp")]
        public string Orp { get; set; }

        [JsonProperty("ncm1")]
        public string NCM1 { get; set; }

        [JsonProperty("ncm2")]
        public string NCM2 { get; set; }

        [JsonProperty("ncm1st")]
        public string NcmFirst { get; set; }

        [JsonProperty("ncm2st")]
        public string NcmSecond { get; set; }

        [JsonProperty("temp")]
        public string Temp { get; set; }

        [JsonProperty("atpsp")]
        public string atpsp { get; set; }

        [JsonProperty("acsp")]
        public string acsp { get; set; }

        [JsonProperty("hti")]
        public string hti { get; set; }

        [JsonProperty("an1")]
        public string an1 { get; set; }

        [JsonProperty("an2")]
        public string an2 { get; set; }


        /// <summary>
        /// Relay keys run from rly1 to rly7, unlike the nine relays in FlexDaily. A further relay
        /// key has no property to land in and is dropped on read under Json.NET's default settings.
        /// </summary>
        [JsonProperty("rly1")]
        public string Relay1 { get; set; }

        [JsonProperty("rly2")]
        public string Relay2 { get; set; }

        [JsonProperty("rly3")]
        public string Relay3 { get; set; }

        [JsonProperty("rly4")]
        public string Relay4 { get; set; }

        [JsonProperty("rly5")]
        public string Relay5 { get; set; }

        [JsonProperty("rly6")]
        public string Relay6 { get; set; }

        [JsonProperty("rly7")]
        public string Relay7 { get; set; }

        [JsonProperty("di1")]
        public string Digital1 { get; set; }

        [JsonProperty("di2")]
        public string Digital2 { get; set; }

        [JsonProperty("di3")]
        public string Digital3 { get; set; }

        [JsonProperty("di4")]
        public string Digital4 { get; set; }

        /// <summary>
        /// Each of the two meters has a curr and a prev value as separate strings. Any difference
        /// between them must be computed after parsing both, and a null on either side means the
        /// key was missing or null.
        /// </summary>
        [JsonProperty("wm1curr")]
        public string wm1curr { get; set; }

        [JsonProperty("wm1prev")]
        public string wm1prev { get; set; }

        [JsonProperty("wm2curr")]
        public string wm2curr { get; set; }

        [JsonProperty("wm2prev")]
        public string wm2prev { get; set; }

        [JsonProperty("acsv")]
        public string acsv { get; set; }

        [JsonProperty("si")]
        public string si { get; set; }

        [JsonProperty("pc")]
        public string pc { get; set; }

        [JsonProperty("bi")]
        public string bi { get; set; }

        [JsonProperty("bdrate")]
        public string bdrate { get; set; }

        [JsonProperty("makeuprate")]
        public string makeuprate { get; set; }

        [JsonProperty("recircrate")]
        public string recircrate { get; set; }

        [JsonProperty("heatrej")]
        public string heatrej { get; set; }

        [JsonProperty("p1du")]
        public string p1du { get; set; }

        [JsonProperty("p2du")]
        public string p2du { get; set; }

        [JsonProperty("oxbiodu")]
        public string oxbiodu { get; set; }

        [JsonProperty("noxbiodu")]
        public string noxbiodu { get; set; }

        [JsonProperty("biorepdu")]
        public string biorepdu { get; set; }

        [JsonProperty("phdu")]
        public string phdu { get; set; }

        /// <summary>
        /// rfsdc1 to rfsdc7 are seven separate properties; nothing in the code links them to the
        /// seven relay keys.
        /// </summary>
        [JsonProperty("rfsdc1")]
        public string rfsdc1 { get; set; }

        [JsonProperty("rfsdc2")]
        public string rfsdc2 { get; set; }

        [JsonProperty("rfsdc3")]
        public string rfsdc3 { get; set; }

        [JsonProperty("rfsdc4")]
        public string rfsdc4 { get; set; }

        [JsonProperty("rfsdc5")]
        public string rfsdc5 { get; set; }

        [JsonProperty("rfsdc6")]
        public string rfsdc6 { get; set; }

        [JsonProperty("rfsdc7")]
        public string rfsdc7 { get; set; }

        /// <summary>
        /// NDM keys share the ndm_ prefix and map to Pascal-case names, except ndm_flow, which maps
        /// to camel-case ndmFlow. The JSON key is unaffected by that difference.
        /// </summary>
        [JsonProperty("ndm_state")]
        public string NdmState { get; set; }

        [JsonProperty("ndm_alarm")]
        public string NdmAlarm { get; set; }

        [JsonProperty("ndm_error")]
        public string NdmError { get; set; }

        [JsonProperty("ndm_mass")]
        public string NdmMass { get; set; }

        [JsonProperty("ndm_acc_mass")]
        public string NdmAccMass { get; set; }

        [JsonProperty("ndm_rate")]
        public string NdmRate { get; set; }

        [JsonProperty("ndm_ctemp")]
        public string NdmCTemp { get; set; }

        [JsonProperty("ndm_htemp")]
        public string NdmHTemp { get; set; }

        [JsonProperty("ndm_flow")]
        public string ndmFlow { get; set; }

        /// <summary>
        /// Keys alrm1 to alrm5 map to Alarm1 to Alarm5; they are strings, so any flag or code must
        /// be interpreted by the caller.
        /// </summary>
        [JsonProperty("alrm1")]
        public string Alarm1 { get; set; }

        [JsonProperty("alrm2")]
        public string Alarm2 { get; set; }

        [JsonProperty("alrm3")]
        public string Alarm3 { get; set; }

        [JsonProperty("alrm4")]
        public string Alarm4 { get; set; }

        [JsonProperty("alrm5")]
        public string Alarm5 { get; set; }
    }
}
