/*
 * Holds one scaling record for a measurement instance. It carries a start and end date, value and
 * input bounds, an offset, an optional unit sub-unit id with two display names, an IsScaled flag,
 * and created and modified audit fields. There is no logic: the full constructor copies each
 * argument into its matching property.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.MeasurementInstances
{
    public class MeasurementInstanceScaleEntity
    {
        public long MeasurementInstanceId { get; set; }
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
        public double LowValue { get; set; }

        public double HighValue { get; set; }
        public double InputMin { get; set; }

        public double InputMax { get; set; }

        public double Offset { get; set; }

        public long CreatedBy { get; set; }

        public DateTime CreatedDate { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime ModifiedDate { get; set; }

        public long MeasurementInstanceScaleId { get; set; }

        /// <summary>
        /// The only nullable property. The constructor passes a null argument through unchanged.
        /// </summary>
        public long? UnitUsageSubUnitId { get; set; }

        public bool IsScaled { get; set; }

        public string ValueUnitSubUnitName { get; set; }

        public string InputUnitSubUnitName { get; set; }

        /// <summary>
        /// Leaves every DateTime at DateTime.MinValue, all numbers at 0, IsScaled false and both
        /// names null.
        /// </summary>
        public MeasurementInstanceScaleEntity()
        {
        }

        /// <summary>
        /// The argument order differs from the declaration order. unitUsageSubUnitId comes second
        /// and measurementInstanceScaleId fourteenth, so positional callers must follow this list,
        /// not the property list. Adjacent doubles such as lowValue and highValue compile in any
        /// order, so a swap is not caught.
        /// </summary>
        public MeasurementInstanceScaleEntity(long measurementInstanceId, long? unitUsageSubUnitId, DateTime startDate, DateTime endDate, double lowValue, double highValue, double inputMin, double inputMax, double offset, long createdBy, DateTime createdDate, long modifiedBy, DateTime modifiedDate, long measurementInstanceScaleId, bool isScaled, string valueUnitSubUnitName, string inputUnitSubUnitName)
        {
            MeasurementInstanceId = measurementInstanceId;
            UnitUsageSubUnitId = unitUsageSubUnitId;
            StartDate = startDate;
            EndDate = endDate;
            LowValue = lowValue;
            HighValue = highValue;
            InputMin = inputMin;
            InputMax = inputMax;
            Offset = offset;
            CreatedBy = createdBy;
            CreatedDate = createdDate;
            ModifiedBy = modifiedBy;
            ModifiedDate = modifiedDate;
            MeasurementInstanceScaleId = measurementInstanceScaleId;
            IsScaled = isScaled;
            ValueUnitSubUnitName = valueUnitSubUnitName;
            InputUnitSubUnitName = inputUnitSubUnitName;
        }
    }
}
