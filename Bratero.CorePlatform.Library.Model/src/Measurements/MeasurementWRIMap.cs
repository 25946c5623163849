namespace Bratero.CorePlatform.Library.Model.Measurements
{
    using Bratero.CorePlatform.Library.Model.WaterServices.AdminPages.Omni;

    /// <summary>
    /// WRI map containing measurement weight factor map, missing asset, water risk index (WRI).
    /// </summary>
    public class MeasurementWRIMap
    {
        /// <summary>
        /// Gets or sets the measurement weight factor map
        /// </summary>
        public MeasurementWeightFactorMap measurementWeightFactorMap { get; set; }

        /// <summary>
        /// Gets or sets the Water Risk Index
        /// </summary>
        public double WaterRiskIndex { get; set; }

        /// <summary>
        /// Gets or sets the missing asset for which value/limit was not found.
        /// </summary>
        public string MissingAsset { get; set; }
    }
}
