/*
 * Bundles one measurement weight-factor map with an asset limit and an optional measured value.
 * The value is null when absent.
 */
using Bratero.CorePlatform.Library.Model.Limits;
using Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MeasurementValueWeightFactorLimitMap
    {
        public MeasurementWeightFactorMap MeasurementWeightFactorMap { get; set; }
        public AssetLimit AssetLimit { get; set; }
        public double? MeasurementValue { get; set; }
    }
}
