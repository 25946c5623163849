/*
 * Carries input values for measurement instances, with an optional time window and site id.
 */
using Bratero.IndustrialPlatform.Library.Base.Telemetry;
using System.Collections.Generic;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class InputMeasurementData
    {
        public DateTime? StartOn { get; set; }
        public DateTime? EndBefore { get; set; }
        public long? SiteCpId { get; set; }
        public List<InputMeasurementInstance> MeasurementInstances { get; set; }
    }

    public class InputMeasurementInstance
    {
        /// <summary>
        /// Every field of InputMeasurementInstance is nullable, so the id, aggregation type and
        /// value may each be absent and must be checked before use.
        /// </summary>
        public long? MeasurementIntanceId { get; set; }
        public AggregationType? AggregationType { get; set; }
        public double? Value { get; set; }
    }
}
