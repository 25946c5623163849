/*
 * Pairs one measurement weight-factor map with a computed water risk index value.
 */
using Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MeasurementWRIMap
    {
        public MeasurementWeightFactorMap measurementWeightFactorMap { get; set; }
        public double WaterRiskIndex { get; set; }
    }
}
