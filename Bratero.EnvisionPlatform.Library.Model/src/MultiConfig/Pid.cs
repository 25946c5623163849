/*
 * Models the pid section of an NXC configuration read through Newtonsoft. Pid wraps the list found
 * under the JSON key control, and each PidControl is one control entry whose members map to the
 * lowercase keys in their JsonProperty attributes. Every value is held as a string, whether or not
 * it looks numeric, so parsing and range checks fall to the code that consumes these objects.
 * String and string are the same type, so the mixed spelling across members has no effect.
 */
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Pid
    {
        /// <summary>
        /// The JSON key is control, not the property name. The list is read through
        /// SingleOrArrayConverter&lt;PidControl&gt; rather than the default list handling, and it
        /// stays null when the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("control")]
        [Newtonsoft.Json.JsonConverter(typeof(SingleOrArrayConverter<PidControl>))]
        public List<PidControl> PidControls { get; set; }
    }

    public class PidControl
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Mode, period and priority remain raw strings. An absent key leaves each one null rather
        /// than a default number.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mode")]
        public string Mode { get; set; }

        [Newtonsoft.Json.JsonProperty("period")]
        public String Period { get; set; }

        [Newtonsoft.Json.JsonProperty("priority")]
        public String Priority { get; set; }

        [Newtonsoft.Json.JsonProperty("indata")]
        public string Indata { get; set; }

        /// <summary>
        /// The property and its key must keep this exact spelling together, because changing only
        /// the JsonProperty value stops existing documents from filling it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("measurmentlast")]
        public string Measurmentlast { get; set; }

        [Newtonsoft.Json.JsonProperty("setpoint")]
        public string Setpoint { get; set; }

        [Newtonsoft.Json.JsonProperty("bias")]
        public string Bias { get; set; }

        [Newtonsoft.Json.JsonProperty("error")]
        public string Error { get; set; }

        [Newtonsoft.Json.JsonProperty("nobumpless")]
        public String Nobumpless { get; set; }

        [Newtonsoft.Json.JsonProperty("pb")]
        public string Pb { get; set; }

        [Newtonsoft.Json.JsonProperty("pterm")]
        public string Pterm { get; set; }

        [Newtonsoft.Json.JsonProperty("ti")]
        public String Ti { get; set; }

        [Newtonsoft.Json.JsonProperty("iterm")]
        public string Iterm { get; set; }

        [Newtonsoft.Json.JsonProperty("ilast")]
        public string Ilast { get; set; }

        [Newtonsoft.Json.JsonProperty("tt")]
        public String Tt { get; set; }

        [Newtonsoft.Json.JsonProperty("td")]
        public String Td { get; set; }

        [Newtonsoft.Json.JsonProperty("dterm")]
        public string Dterm { get; set; }

        [Newtonsoft.Json.JsonProperty("dlast")]
        public string Dlast { get; set; }

        [Newtonsoft.Json.JsonProperty("maxchange")]
        public String Maxchange { get; set; }

        [Newtonsoft.Json.JsonProperty("dfilter")]
        public String Dfilter { get; set; }

        [Newtonsoft.Json.JsonProperty("outputmax")]
        public string Outputmax { get; set; }

        [Newtonsoft.Json.JsonProperty("outputmin")]
        public string Outputmin { get; set; }

        [Newtonsoft.Json.JsonProperty("calc")]
        public string Calc { get; set; }

        [Newtonsoft.Json.JsonProperty("clip")]
        public String Clip { get; set; }

        [Newtonsoft.Json.JsonProperty("feedback")]
        public string Feedback { get; set; }

        [Newtonsoft.Json.JsonProperty("output")]
        public string Output { get; set; }

        [Newtonsoft.Json.JsonProperty("outlast")]
        public String Outlast { get; set; }

        [Newtonsoft.Json.JsonProperty("average")]
        public string Average { get; set; }

        [Newtonsoft.Json.JsonProperty("pid_pv_sh")]
        public String Pid_pv_sh { get; set; }

        [Newtonsoft.Json.JsonProperty("pid_pv_sl")]
        public String Pid_pv_sl { get; set; }

        [Newtonsoft.Json.JsonProperty("goodtime")]
        public string Goodtime { get; set; }

        [Newtonsoft.Json.JsonProperty("goodness")]
        public string Goodness { get; set; }

        [Newtonsoft.Json.JsonProperty("gooderr")]
        public string Gooderr { get; set; }

        [Newtonsoft.Json.JsonProperty("controlmethod")]
        public string Controlmethod { get; set; }
    }
}
