namespace Bratero.CorePlatform.Library.Base.Telemetry;

using System.ComponentModel;

/// <summary>
/// Specifies the type of time span used to indicate online/offline states.
/// </summary>
public enum SpanType
{
    /// <summary>
    /// Values start at 1 and are explicit, so default(SpanType) is 0 and matches no member. Keep
    /// the numbers fixed when adding entries.
    /// </summary>
    MaintenanceMode = 1,

    [Description("Denotes offline status for NGC/OBC data sources based on flow status sent by these controllers.")]
    AutoOfflineMode = 2,

    SGIProductionCycle = 3,

    SGIBoilOutCycle = 4,

    SGICampaign = 5,

    AssetOfflineMode = 6,

    /// <summary>
    /// The flow status >= 80% or Flow status <= 120% . This is used in flow telemetry filtering 
    /// </summary>
    [Description("80%-120%")]
    SpanType_80_120 = 7,

    /// <summary>
    /// The Description text is the display label for this flow filter span, as it is for the
    /// 80%-120% span above.
    /// </summary>
    [Description("90%+")]
    SpanType_GreaterThan_90 = 8,

    /// <summary>
    /// The flow status >= 100. This is used in flow telemetry filtering and no eligible for user to filter.
    /// </summary>
    Unfiltered = 9,

    /// <summary>
    /// Work-shift/ BreakTime
    /// </summary>
    WorkShift = 10
}
