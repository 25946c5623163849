namespace Bratero.CorePlatform.Library.Base.Telemetry;

/// <summary>
/// Enum for TelemetryCategory.
/// </summary>
public enum TelemetryCategory
{
    /// <summary>
    /// Numbering starts at 1, so 0 is not a defined category.
    /// </summary>
    Raw = 1, // value used in TI processor, narrowest form of telemetry could come thru (no processing) 
    Processed = 2
}
