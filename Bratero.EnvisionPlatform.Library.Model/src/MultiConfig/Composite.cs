/*
 * Binds composite control entries from JSON, each with identity, trigger, output and priority
 * settings held as strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Composite
    {
        /// <summary>
        /// Read through SingleOrArrayConverter instead of Json.NET's default list handling.
        /// </summary>
        [JsonProperty("control")]
        [JsonConverter(typeof(SingleOrArrayConverter<CompositeControl>))]
        public List<CompositeControl> control { get; set; }
    }

    public class CompositeControl
    {
        public string id { get; set; }
        public string name { get; set; }
        public string exec { get; set; }
        public string auto { get; set; }
        public string trigger { get; set; }
        public string output { get; set; }
        public string priority { get; set; }
    }
}
