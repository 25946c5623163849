namespace Bratero.CorePlatform.Library.Base.Telemetry;

using System;

/// <summary>
/// This enumerated value specifies the data inside the telemetry object
/// </summary>
[Flags]
public enum TelemetryDataType
{
    /// <summary>
    /// Only Numerical is explicit. The rest take 2, 3 and 4, so TextualData's value is 3 and
    /// AdditionalData's is 4.
    /// </summary>
    Numerical = 1,
    NumericalAndAdditionalData,
    TextualData,
    AdditionalData
}
