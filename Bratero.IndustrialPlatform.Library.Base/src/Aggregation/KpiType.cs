using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Aggregation
{
    /// <summary>
    /// Enumerator that holds the KPI Types
    /// </summary>
    public enum KpiType
    {
        /// <summary>
        /// Performance
        /// </summary>
        [Description("Performance")]
        Performance = 1,

        /// <summary>
        /// Health
        /// </summary>
        [Description("Health")]
        Health = 2,

        /// <summary>
        /// Compliance
        /// </summary>
        [Description("Compliance")]
        Compliance = 3,

        /// <summary>
        /// Calculated
        /// </summary>
        [Description("Calculated")]
        Calculated = 4
    }
}
