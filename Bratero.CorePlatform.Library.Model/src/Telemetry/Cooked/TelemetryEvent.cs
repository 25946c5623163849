/*
 * One telemetry event as it is stored, with its ids, code, text and info, input and output tag
 * values, state, type, limit, device tag and notify flag.
 */
using Bratero.CorePlatform.Library.Model.Storage;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class TelemetryEvent
    {
        /// <summary>
        /// This JsonIgnore comes from System.Text.Json, so that serializer leaves EDate out of the
        /// JSON. The date is therefore lost on a round trip through it.
        /// </summary>
        [JsonIgnore]
        public DateTime? EDate { get; set; }

        public long EId { get; set; }

        public long EIId { get; set; }

        public int? Code { get; set; }

        public string Text { get; set; }

        public string Info { get; set; }

        public List<StorTagValue> ITags { get; set; }

        public List<StorTagValue> OTags { get; set; }

        public string State { get; set; }

        public string Type { get; set; }

        public double? InLimit { get; set; }

        public string DTag { get; set; }

        public bool? Notify { get; set; }
    }
}
