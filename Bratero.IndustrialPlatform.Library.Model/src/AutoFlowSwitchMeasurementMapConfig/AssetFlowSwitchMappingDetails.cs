using Bratero.IndustrialPlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.AutoFlowSwitchMeasurementMapConfig
{
    /// <summary>
    /// Represents the asset flow switch mapping details.
    /// </summary>
    public class AssetFlowSwitchMappingDetails
    {
        /// <summary>
        /// Links an asset sub-type to the location type and sub-type it maps to; these are plain
        /// ints with no checks here.
        /// </summary>
        public int AssetSubTypeId { get; set; }
        public int MappingLocationTypeId { get; set; }
        public int MappingLocationSubTypeId { get; set; }
    }
}
