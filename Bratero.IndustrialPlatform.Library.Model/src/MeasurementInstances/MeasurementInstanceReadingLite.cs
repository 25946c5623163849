/*
 * Base reading record for MeasurementInstanceReading and MeasurementInstanceReadingDetails: a
 * MeasurementValue with its measurement instance, user and data-capture sub-unit.
 * MeasurementReadingsCalculation holds a list of these.
 */
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using Bratero.CorePlatform.Library.Model.Users;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class MeasurementInstanceReadingLite
    {
        public MeasurementValue MeasurementValue { get; set; }
        public MeasurementInstanceLite MeasurementInstanceLite { get; set; }
        public UserLight User { get; set; }
        public DimensionalSubUnit DataCaptureDimensionalSubUnit { get; set; }
    }
}
