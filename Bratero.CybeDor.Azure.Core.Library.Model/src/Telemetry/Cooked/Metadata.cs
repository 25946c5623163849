/*
 * Carries the identifying and descriptive fields attached to cooked telemetry, mapped to short
 * JSON property names. Serialization uses these names, so renaming a C# property does not change
 * the wire format, but changing a JsonProperty string does. The nested message metadata travels
 * under its own key.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    public class Metadata
    {
        #region Identity Properties which cannot be overridden
        [JsonProperty("soldTo")]
        public string SoldTo { get; set; }
        [JsonProperty("shipTo")]
        public string ShipTo { get; set; }
        [JsonProperty("systemId")]
        public int? SystemId { get; set; }
        [JsonProperty("serialNo")]
        public string SerialNo { get; set; }
        [JsonProperty("prod")]
        public string ProductName { get; set; }
        #endregion

        #region Seed Properties which are expected to be overridden
        [JsonProperty("probeSerialNo")]
        public string ProbeSerialNo { get; set; }
        [JsonProperty("rmtCustName")]
        public string CustomerNameInController { get; set; }
        [JsonProperty("rmtLocName")]
        public string LocationNameInController { get; set; }
        [JsonProperty("modelNo")]
        public string ModelNo { get; set; }
        [JsonProperty("rmtSysName")]
        public string SystemName { get; set; }
        /// <summary>
        /// Written as the enum member's name instead of its numeric value, so reordering the enum
        /// keeps stored JSON readable but renaming a member does not.
        /// </summary>
        [JsonProperty("measUni")]
        [JsonConverter(typeof(StringEnumConverter))]
        public MeasurementUniverse? MeasurementTypeUniverse { get; set; }
        #endregion

        /// <summary>
        /// A nested CookedProperties object, serialized as a sub-object under this key.
        /// </summary>
        [JsonProperty("msgMeta")]
        public CookedProperties MessageMetadata { get; set; }
    }
}
