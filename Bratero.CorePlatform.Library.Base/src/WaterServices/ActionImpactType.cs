namespace Bratero.CorePlatform.Library.Base.WaterServices;

/// <summary>
/// ActionImpactType
/// </summary>
public enum ActionImpactType
{
    // Monetary --> Low

    /// <summary>
    /// Low
    /// </summary>
    Low = 0,

    /// <summary>
    /// Medium
    /// </summary>
    Medium,

    /// <summary>
    /// High
    /// </summary>
    High,

    /// <summary>
    /// Safety
    /// </summary>
    Safety
}
