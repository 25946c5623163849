namespace Bratero.CorePlatform.Library.Base.Telemetry;

/// <summary>
/// This enumerated value denotes the telemetry type. Telemetry types are system defined and are not end users' properties.
/// It shows some additional background information as seen by the accompanying enum description
/// </summary>
public enum TelemetryType
{
    /// <summary>
    /// None is 0 and the default. Members are implicit, so their order fixes their numbers.
    /// </summary>
    None,
    Measurement,
    Alarm,
    Event,
    Annotation,
    Config,
    Calc,
    Diagnostic,
    File,
    Sample,
    Calculation,
    PICloudConnect,
    Recommendation,
    Task
}
