using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Notifications
{
    /// <summary>
    /// Enum with the WFI notification types
    /// </summary>
    public enum WfiNotification
    {
        /// <summary>
        /// WFI Average Flow Over Time Low
        /// </summary>
        [Description("WFI Average Flow Over Time Low")]
        WfiAverageFlowOverTimeLow = 0,

        /// <summary>
        /// WFI Average Flow Over Time Low Critical
        /// </summary>
        [Description("WFI Average Flow Over Time Low Critical")]
        WfiAverageFlowOverTimeLowCritical = 1,

        /// <summary>
        /// WFI Average Flow Over Time High
        /// </summary>
        [Description("WFI Average Flow Over Time High")]
        WfiAverageFlowOverTimeHigh = 2,

        /// <summary>
        /// WFI Average Flow Over Time High Critical
        /// </summary>
        [Description("WFI Average Flow Over Time High Critical")]
        WfiAverageFlowOverTimeHighCritical = 3
    }
}
