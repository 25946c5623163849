/*
 * Describes composite controls as a JSON list of CompositeControl entries, each holding its
 * settings as strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public class Composite
    {
        /// <summary>
        /// The control key is read and written through SingleOrArrayConverter rather than the
        /// default list handling.
        /// </summary>
        [JsonProperty("control")]
        [JsonConverter(typeof(SingleOrArrayConverter<CompositeControl>))]
        public List<CompositeControl> Control { get; set; }
    }

    /// <summary>
    /// Every member is a string, exec, auto and priority included, so any value arrives here
    /// unparsed.
    /// </summary>
    public class CompositeControl
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("exec")]
        public string Exec { get; set; }

        [JsonProperty("auto")]
        public string Auto { get; set; }

        [JsonProperty("trigger")]
        public string Trigger { get; set; }

        [JsonProperty("output")]
        public string Output { get; set; }

        [JsonProperty("priority")]
        public string Priority { get; set; }
    }
}
