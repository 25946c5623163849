namespace Bratero.CorePlatform.Library.Base.Telemetry;

/// <summary>
/// Enum for TagPosition.
/// </summary>
public enum TagPosition
{
    /// <summary>
    /// Only the first value is explicit. The rest count on from it: DigitalInput4 is 22,
    /// AnalogInput1 is 23 and AnalogInput2 is 24.
    /// </summary>
    DigitalInput3 = 21,
    DigitalInput4,
    AnalogInput1,
    AnalogInput2
}
