/*
 * Wraps the list of alarm levels found under the JSON key level, which is read and written through
 * SingleOrArrayConverter.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig
{
    public class Alarms
    {
        [JsonProperty("level")]
        [JsonConverter(typeof(SingleOrArrayConverter<AlarmLevel>))]
        public List<AlarmLevel> Level { get; set; }
    }
}
