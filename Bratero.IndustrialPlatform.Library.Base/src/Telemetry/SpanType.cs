using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Telemetry
{
    /// <summary>
    /// Enum will define the span type, a span is just an event configured by user
    /// </summary>
    public enum SpanType
    {
        /// <summary>
        /// Denotes maintenance mode offline status
        /// </summary>
        MaintenanceMode = 1,

        /// <summary>
        /// Denotes offline status for NGC/OBC data sources based on flow status sent by these controllers.
        /// </summary>
        [Description("Denotes offline status for NGC/OBC data sources based on flow status sent by these controllers.")]
        AutoOfflineMode = 2,

        /// <summary>
        /// Denotes sgi production cycle
        /// </summary>
        SGIProductionCycle = 3,

        /// <summary>
        /// Denotes sgi boil out cycle
        /// </summary>
        SGIBoilOutCycle = 4,

        /// <summary>
        /// Denotes sgi campaign
        /// </summary>
        SGICampaign = 5,

        /// <summary>
        /// Denotes asset offline mode
        /// </summary>
        AssetOfflineMode = 6
    }
}
