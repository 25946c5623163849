using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Holds the names of WFI measurements.
    /// </summary>
    public enum WfiMeasurements
    {
        /// <summary>
        /// Flow, Volume
        /// </summary>
        [Description("Flow, Volume")]
        Flow = 5,

        /// <summary>
        /// Volume
        /// </summary>
        [Description("Volume")]
        Volume = 6,

        /// <summary>
        /// Average Flow Over Time (volume)
        /// </summary>
        [Description("Average Flow Over Time (volume)")]
        AverageFlowOverTime = 25
    }

}
