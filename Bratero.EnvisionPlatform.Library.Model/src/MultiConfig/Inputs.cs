/*
 * Describes input channels read from JSON. Inputs holds a list of InputsData entries under the key
 * data and a single InputHeader under inputheader. Every InputsData field is a string, including
 * min and max, so bounds are not parsed or compared here.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Inputs
    {
        [JsonProperty("data")]
        public List<InputsData> Data { get; set; }

        [JsonProperty("inputheader")]
        public InputHeader InputHeader { get; set; }
    }

    public class InputHeader
    {
        [JsonProperty("evnum")]
        public string evnum { get; set; }
    }

    public class InputsData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string units { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string node { get; set; }
        public string reg { get; set; }
        public string rtype { get; set; }
        public string conn { get; set; }
        public string chng { get; set; }
        public string fresh { get; set; }
        public string type { get; set; }
        public string fmt { get; set; }

        /// <summary>
        /// The lower-case JSON key maps to a camel-case C# name, and the same applies to usagetype
        /// and altname below.
        /// </summary>
        [JsonProperty("tempinput")]
        public string tempInput { get; set; }

        [JsonProperty("usagetype")]
        public string usageType { get; set; }

        [JsonProperty("altname")]
        public string altName { get; set; }
    }
}
