/*
 * Carries one cooked tag reading for ITag: a nullable value, its unit string U, the measurement
 * ids, and IsScaled and IsNotify flags that start true. In Json.NET output only a null Tag is
 * skipped; other nulls are written under default settings.
 */
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class CookedTag : ITag
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Tag { get; set; }

        public double? Value { get; set; }

        public long MeasurementInstanceId { get; set; }

        public int? MeasureId { get; set; }

        public int? StuiId { get; set; }

        public int? StuiTypeId { get; set; }

        public string U { get; set; }

        public bool IsScaled { get; set; } = true;

        public bool IsNotify { get; set; } = true;
    }
}
