using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Omni
{
    /// <summary>
    /// AggregationEnum
    /// </summary>
    public enum AggregationFilterCondition
    {
        /// <summary>
        /// No filter condition
        /// </summary>
        [Description("NoFilterCondition")]
        NoFilterCondition = 0,

        /// <summary>
        /// PlantLoad80To120
        /// </summary>
        [Description("PlantLoad 80 To 120")]
        PlantLoad80To120 = 1,

        /// <summary>
        /// PlantLoadUnfiltered
        /// </summary>
        [Description("PlantLoad Unfiltered")]
        PlantLoadUnfiltered = 2,

        /// <summary>
        /// PlantLoad90AndAbove
        /// </summary>
        [Description("PlantLoad 90 And Above")]
        PlantLoad90AndAbove = 3,
    }
}
