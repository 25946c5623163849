namespace Bratero.CorePlatform.Library.Model.Measurements
{
    using Bratero.CorePlatform.Library.Model.Limits;
    using Bratero.CorePlatform.Library.Model.WaterServices.AdminPages.Omni;

    /// <summary>
    /// Map of measurement, weight factor and limit.
    /// </summary>
    public class MeasurementWeightFactorLimitMap
    {
        /// <summary>
        /// Gets or sets the measurement weight factor map
        /// </summary>
        public MeasurementWeightFactorMap MeasurementWeightFactorMap { get; set; }

        /// <summary>
        /// Gets or sets the latest limit for the measurement with respect to given asset.
        /// </summary>
        public AssetLimit AssetLimit { get; set; }

        /// <summary>
        /// Gets or sets the latest measurement value with respect to given asset.
        /// </summary>
        public double? MeasurementValue { get; set; }
    }
}
