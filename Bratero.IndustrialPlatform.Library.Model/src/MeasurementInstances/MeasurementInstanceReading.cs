/*
 * Adds a MeasurementInstanceAnnotation to the members inherited from
 * MeasurementInstanceReadingLite.
 */
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class MeasurementInstanceReading : MeasurementInstanceReadingLite
    {
        public MeasurementInstanceAnnotation MeasurementInstanceAnnotation { get; set; }
    }
}
