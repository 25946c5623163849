namespace Bratero.CorePlatform.Library.Base.Telemetry;

/// <summary>
/// Enum for Platform Service Type.
/// </summary>
public enum PlatformServiceType
{
    /// <summary>
    /// Values are implicit: WQ is 0 and WFI is 3. It is also the default for an unset field, so new
    /// members belong at the end.
    /// </summary>
    WQ,
    WSI,
    Omni,
    WFI
}
