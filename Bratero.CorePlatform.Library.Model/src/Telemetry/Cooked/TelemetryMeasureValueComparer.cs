/*
 * Compares telemetry measurements by instance, measure id, the Stui ids, measurement instance id
 * and date, so duplicates can be removed.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class TelemetryMeasureValueComparer : IEqualityComparer<TelemetryMeasurement>
    {
        public bool Equals(TelemetryMeasurement x, TelemetryMeasurement y)
        {
            return x.Instance == y.Instance && x.MeasureId == y.MeasureId && x.StuiTypeId == y.StuiTypeId &&
                x.StuiId == y.StuiId && x.MeasurementInstanceId == y.MeasurementInstanceId && x.MeasureDate == y.MeasureDate;
        }
        /// <summary>
        /// Hashes only MeasurementInstanceId, which Equals also compares, so equal items always
        /// share a hash. Items that differ only in other fields collide, and Equals then tells them
        /// apart.
        /// </summary>
        public int GetHashCode(TelemetryMeasurement obj)
        {
            return obj.MeasurementInstanceId.GetHashCode();
        }
    }
}
