/*
 * One telemetry reading: a value or value text with its tag, measure identity, source, date, extra
 * data and a flag for skipping storage.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class TelemetryMeasurement
    {
        public double? Value { get; set; }

        public string Tag { get; set; }

        public int Instance { get; set; }

        public int MeasureId { get; set; }

        public int? StuiTypeId { get; set; }

        public int? StuiId { get; set; }

        public string Source { get; set; }

        /// <summary>
        /// Together with Instance, MeasureId, the Stui ids and MeasureDate, this is the identity
        /// that TelemetryMeasureValueComparer checks.
        /// </summary>
        public long MeasurementInstanceId { get; set; }

        public DateTime MeasureDate { get; set; }

        public AdditionalData additionalData { get; set; }

        public bool SkipStorage { get; set; }

        public string ValueText { get; set; }
    }
}
