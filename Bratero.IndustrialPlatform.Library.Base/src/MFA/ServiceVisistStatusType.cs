using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.MFA
{
    /// <summary>
    /// Enum Contains the service visit status for master API
    /// </summary>
    public enum ServiceVisistStatusType
    {
        /// <summary>
        /// Service Visit Status OpenScheduled
        /// </summary>
        [Description("Open - Scheduled")]
        OpenScheduled = 1,

        /// <summary>
        /// Service Visit Status OpenUnScheduled
        /// </summary>
        [Description("Open - UnScheduled")]
        OpenUnScheduled = 2,

        /// <summary>
        /// Service Visit Staus ClosedCancelled
        /// </summary>
        [Description("Closed - Canceled")]
        ClosedCancelled = 3,

        /// <summary>
        /// Service Visit Status ClosedPosted
        /// </summary>
        [Description("Closed - Posted")]
        ClosedPosted = 4,

        /// <summary>
        /// Service Visit Status OpenInProgress
        /// </summary>
        [Description("Open - In Progress")]
        OpenInProgress = 5,

        /// <summary>
        /// Service Visit Status Open Completed
        /// </summary>
        [Description("Open - Completed")]
        OpenCompleted = 6
    }
}
