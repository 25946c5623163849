/*
 * Carries one measurement result for a context point: the result text, its unit, an optional date
 * and an integer duration.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class ContextPointMeasurementResult
    {
        public long ContextPointId { get; set; }
        public long MeasurementId { get; set; }
        public string Result { get; set; }
        public string Unit { get; set; }
        public DateTime? MeasurementDate { get; set; }
        public int Duration { get; set; }

        /// <summary>
        /// The parameterless constructor leaves MeasurementDate null, Duration 0 and the strings
        /// null.
        /// </summary>
        public ContextPointMeasurementResult()
        {

        }

        /// <summary>
        /// Copies each argument into the property of the same meaning without checking or
        /// converting it.
        /// </summary>
        public ContextPointMeasurementResult(long contextPointId, long measurementId, string result, string unit, DateTime? date, int duration)
        {
            this.ContextPointId = contextPointId;
            this.MeasurementId = measurementId;
            this.Result = result;
            this.Unit = unit;
            this.MeasurementDate = date;
            this.Duration = duration;
        }
    }
}
