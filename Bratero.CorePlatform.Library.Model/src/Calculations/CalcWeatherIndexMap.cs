/*
 * Weather index calculation map. JsonProperty fixes its JSON keys as "id", "measureIdMapping" and
 * "configurations", regardless of the C# property names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Calculations
{
    public class CalcWeatherIndexMap
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("measureIdMapping")]
        public string MeasureIdMapping { get; set; }

        [JsonProperty("configurations")]
        public List<Configuration> Configurations { get; set; }
    }
}
