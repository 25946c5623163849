/*
 * Holds one scaling record for a sensor over the span from StartDateUtc to EndDateUtc. It holds a
 * low and high value, an input minimum and maximum, an offset, a measurement id and a
 * ScaleFormulaType that is written by name in JSON. No formula is applied in this class; it only
 * carries the values.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization.Iot;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization.Iot
{
    public class SensorScaleEntity
    {
        public long SensorId { get; set; }
        public DateTime StartDateUtc { get; set; }
        public DateTime EndDateUtc { get; set; }
        public double LowValue { get; set; }
        public double HighValue { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ScaleFormulaType ScaleFormulaTypeId { get; set; }
        public double InputMin { get; set; }
        public double InputMax { get; set; }
        public double Offset { get; set; }
        public long MeasurementId { get; set; }

        public SensorScaleEntity()
        {
        }

        /// <summary>
        /// The parameter order differs from the property order. scaleFormulaTypeId comes before
        /// lowValue and highValue, and measurementId comes before inputMin, inputMax and offset.
        /// Positional callers must follow this list, since swapping two doubles would compile
        /// without error.
        /// </summary>
        public SensorScaleEntity(long sensorId, DateTime startDateUtc, DateTime endDateUtc, int scaleFormulaTypeId, double lowValue, double highValue, long measurementId, double inputMin, double inputMax, double offset)
        {
            this.SensorId = sensorId;
            this.StartDateUtc = startDateUtc;
            this.EndDateUtc = endDateUtc;
            this.ScaleFormulaTypeId = (ScaleFormulaType)scaleFormulaTypeId;
            this.LowValue = lowValue;
            this.HighValue = highValue;
            this.MeasurementId = measurementId;
            this.InputMin = inputMin;
            this.InputMax = inputMax;
            this.Offset = offset;
        }
    }
}
