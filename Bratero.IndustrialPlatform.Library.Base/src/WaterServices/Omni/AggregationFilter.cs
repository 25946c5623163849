using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Omni
{
    /// <summary>
    /// Enum for aggregation filter
    /// </summary>
    public enum AggregationFilter
    {
        /// <summary>
        /// The no filter
        /// </summary>
        [Description("NoFilter")]
        NoFilter = 0,

        /// <summary>
        /// The plant load filter
        /// </summary>
        [Description("PlantLoadFilter")]
        PlantLoadFilter = 1,
    }
}
