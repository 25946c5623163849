/*
 * Holds a set of measurements taken at MeasureDate, with a comment, hash, id and extra data.
 * JsonProperty orders fix the field order in Newtonsoft.Json output. MeasureValues is typed as an
 * interface list, so concrete measurement types can vary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class Measures
    {
        [JsonProperty(Order = 1)]
        [DataMember(EmitDefaultValue = false)]
        public DateTime? ReceivedDate { get; set; }

        [JsonProperty(Order = 2)]
        public DateTime MeasureDate { get; set; }

        [JsonProperty(Order = 3)]
        public string Comment { get; set; }

        [JsonProperty(Order = 4)]
        public string MeasureIdHash { get; set; }

        [JsonProperty(Order = 5)]
        public IList<IMeasurement> MeasureValues { get; set; }

        [JsonProperty(Order = 6)]
        public string Id { get; set; }

        [JsonProperty(Order = 7)]
        [DataMember(EmitDefaultValue = false)]
        public AdditionalDataMeasures AdditionalDataMeasures { get; set; }
    }
}
