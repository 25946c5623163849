/*
 * Models the sampler section read with Newtonsoft. Sampler holds the list found under the JSON key
 * control, and each SamplerControl maps its members to the lowercase keys in their JsonProperty
 * attributes, with every value held as a string.
 */
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Sampler records
    /// </summary>
    public class Sampler
    {
        /// <summary>
        /// This list is read through SingleOrArrayConverter&lt;SamplerControl&gt; instead of the
        /// default list handling. It is null when the control key is absent, since the property has
        /// no initializer.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("control")]
        [Newtonsoft.Json.JsonConverter(typeof(SingleOrArrayConverter<SamplerControl>))]
        public List<SamplerControl> SamplerControls { get; set; }
    }

    public class SamplerControl
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("dintstd")]
        public string dintstd { get; set; }

        [Newtonsoft.Json.JsonProperty("dinthi")]
        public string dinthi { get; set; }

        [Newtonsoft.Json.JsonProperty("dayh")]
        public string dayh { get; set; }

        [Newtonsoft.Json.JsonProperty("strthi")]
        public String strthi { get; set; }

        [Newtonsoft.Json.JsonProperty("endhi")]
        public String endhi { get; set; }

        [Newtonsoft.Json.JsonProperty("flusht")]
        public String flusht { get; set; }

        [Newtonsoft.Json.JsonProperty("trapt")]
        public String trapt { get; set; }

        [Newtonsoft.Json.JsonProperty("evnum")]
        public String evnum { get; set; }

        [Newtonsoft.Json.JsonProperty("priority")]
        public string priority { get; set; }

        [Newtonsoft.Json.JsonProperty("priorlim")]
        public String priorlim { get; set; }

        /// <summary>
        /// The property name Output is capitalised while the key stays output, and the attribute
        /// makes the casing of the property name irrelevant to the JSON.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("output")]
        public string Output { get; set; }
    }
}
