/*
 * Carries the values of one event as an IEvent: identifiers, code and text, input and output tags
 * and values, limit, state and type, and its interval and extra properties.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Entity.Event;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Model.Interval;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class CommonCookedEventValue : IEvent
    {
        /// <summary>
        /// Newtonsoft.Json leaves Id out of the JSON when it is null; Info and OutTag are handled
        /// the same way.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        /// <summary>
        /// EventInstanceId is a non-nullable long, so it is always present and is 0 when never set.
        /// </summary>
        public long EventInstanceId { get; set; }

        public int? Code { get; set; }

        public string Text { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Info { get; set; }

        public List<ITag> InputTags { get; set; }

        public List<ITag> OutputTags { get; set; }
        public string InTag { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OutTag { get; set; }
        public string State { get; set; }
        public string Type { get; set; }
        public double? InLimit { get; set; }
        public double? InValue { get; set; }
        public double? OutValue { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DeviceTag { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? Notify { get; set; }

        public string Addl { get; set; }
        public EventInterval EventInterval { get; set; }

        public List<EventProperties> EventProperties { get; set; }
    }
}
