/*
 * Maps an inputs JSON document: a list of InputsData entries plus an InputHeader that carries an
 * evnum string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public class InputHeader
    {
        [JsonProperty("evnum")]
        public string Evnum { get; set; }
    }

    public class Inputs
    {
        /// <summary>
        /// Unlike the Override and Control lists in this namespace, Data has no
        /// SingleOrArrayConverter, so it uses default Newtonsoft list handling, which expects a
        /// JSON array.
        /// </summary>
        [JsonProperty("data")]
        public List<InputsData> Data { get; set; }

        [JsonProperty("inputheader")]
        public InputHeader InputHeader { get; set; }
    }

    /// <summary>
    /// Every value, min and max included, is a string, so nothing is parsed or range-checked here.
    /// The member fmt keeps a lowercase C# name and maps to the key fmt.
    /// </summary>
    public class InputsData
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("units")]
        public string Units { get; set; }

        [JsonProperty("min")]
        public string Min { get; set; }

        [JsonProperty("max")]
        public string Max { get; set; }

        [JsonProperty("node")]
        public string Node { get; set; }

        [JsonProperty("reg")]
        public string Reg { get; set; }

        [JsonProperty("rtype")]
        public string Rtype { get; set; }

        [JsonProperty("conn")]
        public string Conn { get; set; }

        [JsonProperty("chng")]
        public string Chng { get; set; }

        [JsonProperty("fresh")]
        public string Fresh { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("fmt")]
        public string fmt { get; set; }

        [JsonProperty("tempinput")]
        public string TempInput { get; set; }

        [JsonProperty("usagetype")]
        public string UsageType { get; set; }

        [JsonProperty("altname")]
        public string AltName { get; set; }
    }
}
