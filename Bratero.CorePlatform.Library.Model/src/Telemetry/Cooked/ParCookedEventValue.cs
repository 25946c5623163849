/*
 * Implements IEvent for one cooked event. It carries ids and code, text, input and output tags
 * with their values, the state, type and input limit, the device identity, a notify flag, an
 * interval and event properties.
 */
using Bratero.CorePlatform.Library.Model.Interval;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class ParCookedEventValue : IEvent
    {
        /// <summary>
        /// NullValueHandling.Include makes Json.NET write Id even when it is null, overriding
        /// serializer settings that drop nulls. The key therefore stays present in the output. Info
        /// and OutTag below use the same setting.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public int? Id { get; set; }
        public long EventInstanceId { get; set; }
        public int? Code { get; set; }
        public string Text { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public string Info { get; set; }
        /// <summary>
        /// These lists are typed by the ITag interface, so they can hold ParCookedTag or any other
        /// ITag implementation.
        /// </summary>
        public List<ITag> InputTags { get; set; }
        public List<ITag> OutputTags { get; set; }
        public string InTag { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public string OutTag { get; set; }
        public double? InValue { get; set; }
        public double? OutValue { get; set; }
        public string State { get; set; }
        public string Type { get; set; }
        public double? InLimit { get; set; }
        public string DeviceTag { get; set; }
        public int? DeviceRid { get; set; }
        public int? DeviceScid { get; set; }
        public bool? Notify { get; set; }

        public string Addl { get; set; }
        public EventInterval EventInterval { get; set; }

        public List<Entity.Event.EventProperties> EventProperties { get; set; }
    }
}
