/*
 * Adds derived-measurement names, a tag, input and activity flags, and a field-by-field equality
 * check to the scale entity, whose constructor receives the range, offset, unit and audit values.
 */
using System;
using Bratero.CorePlatform.Library.Entity.MeasurementInstances;
using Bratero.CorePlatform.Library.Base.Extensions;

namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    public class MeasurementInstanceScale : MeasurementInstanceScaleEntity
    {
        public long DerivedMeasurementId { get; set; }

        public string DerivedMeasurementName { get; set; }                

        public string ScaledName { get; set; }

        public string LatestTag { get; set; }

        public bool IsModbusInput { get; set; }

        /// <summary>
        /// The initializer runs for both constructors, so every new scale starts active.
        /// </summary>
        public bool IsActive { get; set; } = true;

        public MeasurementInstanceScale() : base() { }

        public MeasurementInstanceScale(long measurementInstanceId, long? unitUsageSubUnitId, DateTime startDate, DateTime endDate,
            double lowValue, double highValue, double inputMin, double inputMax, double offset,
            long createdBy, DateTime createdDate, long modifiedBy, DateTime modifiedDate,
            long measurementInstanceScaleId, bool isScaled, string valueUnitSubUnitName, string inputUnitSubUnitName)
            : base(measurementInstanceId, unitUsageSubUnitId, startDate, endDate,
            lowValue, highValue, inputMin, inputMax, offset,
            createdBy, createdDate, modifiedBy, modifiedDate,
            measurementInstanceScaleId, isScaled, valueUnitSubUnitName, inputUnitSubUnitName)
        {

        }

        /// <summary>
        /// This overloads Equals rather than overriding object.Equals, and the class does not
        /// implement IEquatable. It is chosen only when the argument's static type is
        /// MeasurementInstanceScale; otherwise the inherited Equals applies.
        /// </summary>
        public bool Equals(MeasurementInstanceScale other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares the id, dates, ranges, offset, unit names and scaled flag; the audit values
            // and the properties declared in this class play no part. Doubles use exact ==, so an
            // Offset of 0.1 + 0.2 against 0.3 gives false, and a NaN in any compared double makes
            // even an object compared with itself unequal.
            return this.MeasurementInstanceScaleId == other.MeasurementInstanceScaleId &&
                    this.StartDate == other.StartDate &&
                    this.EndDate == other.EndDate &&
                    this.LowValue == other.LowValue &&
                    this.HighValue == other.HighValue &&
                    this.InputMin == other.InputMin &&
                    this.InputMax == other.InputMax &&
                    this.Offset == other.Offset &&
                    this.InputUnitSubUnitName == other.InputUnitSubUnitName &&
                    this.ValueUnitSubUnitName == other.ValueUnitSubUnitName &&
                    this.IsScaled == other.IsScaled;
        }
    }
}
