namespace Bratero.CorePlatform.Library.Base.Telemetry;

/// <summary>
/// This enumerated value specifies the telemetry form. Telemetry forms are system defined and are not end users attributes.
/// It shows some additional background as seen by the accompanying enum description
/// </summary>
public enum TelemetryForm
{
    /// <summary>
    /// Unknown is 0 and the default. All members are implicit, so each form's number is its
    /// position in this list.
    /// </summary>
    Unknown,
    Main,
    Calc,
    ExtIns,
    Alarm,
    Event,
    SoftwareEvent,
    Diagnostic,
    Debug,
    PidMeasurement,
    Other,
    Adv,
    Spam,
    Bad,
    Config, // mapped from telemetry's type field
    Meta, // data where scalars don't have a reference, but the value of GetType depends upon the raw scalar
    Ack, // acknowledgement to other applications - has no direct value, only indirectly due to acknowledge
    File, // Telemetry Type for File uploads.
    Sample, // Sample for flow data
    /// <summary>
    /// Adding or moving a member anywhere above the end renumbers every form that follows it. New
    /// forms belong after AssetCreationConfig.
    /// </summary>
    PICloudConnect,
    BatchData,
    RedFlag,

    /// <summary>
    /// The module form for test and background
    /// </summary>
    Module,

    /// <summary>
    /// The forecast form.
    /// </summary>
    Forecast,

    /// <summary>
    /// The recommendation form.
    /// </summary>
    Recommendation,

    /// <summary>
    /// The task form.
    /// </summary>
    Task,

    /// <summary>
    /// The 1.2.0. Assets creation configuration
    /// </summary>
    AssetCreationConfig
}
