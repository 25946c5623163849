/*
 * Holds the scaling settings of one measurement instance over a start–end date range. These are an
 * input range (InputMin–InputMax), a value range (LowValue–HighValue), an offset, and unit/subunit
 * names for input and value. There is no conversion logic here.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MeasurementInstanceScaleMapping
    {
        public long MeasurementInstanceId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double HighValue { get; set; }
        public double LowValue { get; set; }
        public double InputMin { get; set; }
        public double InputMax { get; set; }
        public double Offset { get; set; }
        public long MeasurementInstanceScaleId { get; set; }
        public long UnitUsageSubUnitId { get; set; }
        public string ValueUnitSubUnitName { get; set; }
        public string InputUnitSubUnitName { get; set; }
        /// <summary>
        /// Flags whether scaling applies to this instance.
        /// </summary>
        public bool IsScaled { get; set; }
    }
}
