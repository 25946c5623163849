using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;

namespace Bratero.CorePlatform.Library.Model.Interval;

/// <summary>
///     This used when interval type is measurement based
/// </summary>
public class MeasurementInterval : Interval
{
    /// <summary>
    ///     The measurements received during the interval startdate and enddate.
    /// </summary>
    [DataMember]
    public Measures Measurements
    {
        // Null until assigned, and it stays null after deserialization when absent from the
        // payload.
        get;
        set;
    }
}
