/*
 * Wraps a sequence of telemetry measurements.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class TelemetryMeasure
    {
        public IEnumerable<TelemetryMeasurement> MeasureValues { get; set; }
    }
}
