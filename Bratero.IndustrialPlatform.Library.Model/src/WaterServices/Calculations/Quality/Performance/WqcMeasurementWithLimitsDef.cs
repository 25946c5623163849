/*
 * Pairs a WqcPerformanceMeasurement with a WqcPerformanceMeasurementL; both stay null until
 * assigned.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
    public class WqcMeasurementWithLimitsDef
    {
        public WqcPerformanceMeasurement r { get; set; }
        public WqcPerformanceMeasurementL l { get; set; }
        public WqcMeasurementWithLimitsDef() { }
    }
}
