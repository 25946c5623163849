/*
 * Maps a JSON setup object onto one flat set of string fields: two inputs, ip1 and ip2, with a 4ma
 * and a 20ma value each, eight outputs, op1 to op8, that add a data field, and usrinput.
 */
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class AnalogIO
    {
        /// <summary>
        /// If the JSON has no setup key, this property stays null.
        /// </summary>
        [JsonProperty("setup")]
        public IoSetup setup { get; set; }
    }

    public class IoSetup
    {
        /// <summary>
        /// No field is parsed here, so callers convert these strings themselves and must handle
        /// null or empty values, which pass through unchanged.
        /// </summary>
        public string ip1_4ma { get; set; }

        public string ip1_20ma { get; set; }

        public string ip2_4ma { get; set; }

        public string ip2_20ma { get; set; }

        public string op1_4ma { get; set; }

        public string op1_20ma { get; set; }

        public string op1_data { get; set; }

        public string op2_4ma { get; set; }

        public string op2_20ma { get; set; }

        public string op2_data { get; set; }

        public string op3_4ma { get; set; }

        public string op3_20ma { get; set; }

        public string op3_data { get; set; }

        public string op4_4ma { get; set; }

        public string op4_20ma { get; set; }

        public string op4_data { get; set; }

        public string op5_4ma { get; set; }

        public string op5_20ma { get; set; }

        public string op5_data { get; set; }

        public string op6_4ma { get; set; }

        public string op6_20ma { get; set; }

        public string op6_data { get; set; }

        public string op7_4ma { get; set; }

        public string op7_20ma { get; set; }

        public string op7_data { get; set; }

        public string op8_4ma { get; set; }

        public string op8_20ma { get; set; }

        public string op8_data { get; set; }

        public string usrinput { get; set; }
    }
}
