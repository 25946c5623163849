/*
 * Detailed limit model for the Wsi set, carrying a definition id, low and high bounds, frequency
 * and enabled flag along with asset, measurement, unit, mapping and system data. WsiLimit and this
 * class convert into each other by copying the definition id, both bounds, frequency and the
 * enabled flag.
 */
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.Base.Limits;

namespace Bratero.CorePlatform.Library.Model.Limits
{
    public class WsiFEDLimit
    {
        public WsiFEDLimit()
        {
        }

        public WsiFEDLimit(WsiLimit x)
        {
            DefinitionId = x.DefinitionId;
            LowLimit = x.LowLimit;
            HighLimit = x.HighLimit;
            MeasurementFrequency = x.MeasurementFrequency;
            IsEnabled = x.IsEnabled;
        }

        /// <summary>
        /// Builds a placeholder for a definition with no stored limit: the bounds and frequency are
        /// null, and IsEnabled is false rather than null, so the result reads as explicitly
        /// disabled.
        /// </summary>
        public WsiFEDLimit(string definitionId)
        {
            DefinitionId = definitionId;
            LowLimit = null;
            HighLimit = null;
            MeasurementFrequency = null;
            IsEnabled = false;
        }

        public string? DefinitionId { get; set; }
        public int? LimitTypeId { get; set; }
        public string? LimitTypName { get; set; }
        public double? LowLimit { get; set; }
        public double? HighLimit { get; set; }
        public double? MeasurementFrequency { get; set; }
        public bool? IsEnabled { get; set; }
        public int AssetSubTypeId { get; set; }
        public string? AssetSubTypeName { get; set; }
        public int? AssetClassificationId { get; set; }
        public string? AssetClassificationName { get; set; }
        public int MeasurementId { get; set; }
        public string? MeasurementName { get; set; }
        public List<StuiInfo> StuiInfo { get; set; } = null!;
        public int? StuiTypeId { get; set; }
        public string? StuiTypeName { get; set; }

        public string? EntryUnit { get; set; }
        public string? EntrySubunit { get; set; }
        public List<MappingLocation>? MappingLocations { get; set; } = null!;
        public List<Condition>? Conditions { get; set; } = null!;
        public int SystemTypeId { get; set; }
        public int SystemSubTypeId { get; set; }
        public string? SystemSubTypeName { get; set; }
        public string? DisplayName { get; set; }
        public bool? IsAssetLimitChanged { get; set; }

        /// <summary>
        /// Makes a shallow copy: the StuiInfo, MappingLocations and Conditions lists are shared
        /// between the original and the clone.
        /// </summary>
        public WsiFEDLimit Clone()
        {
            return (WsiFEDLimit)this.MemberwiseClone();
        }
    }
}
