namespace Bratero.CorePlatform.Library.Base.Telemetry;

/// <summary>
/// Enum for ReadingWindow Type.
/// </summary>
public enum ReadingWindowType
{
    /// <summary>
    /// All is 0 and therefore the default when no window type is given. Earliest and Latest follow
    /// as 1 and 2.
    /// </summary>
    All,
    Earliest,
    Latest
}
