namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System;

    /// <summary>
    /// WaterQualityCentral.
    /// </summary>
    public class WqcTrendAssetsPerformance
    {
        /// <summary>
        /// Gets or sets the Quality Asset Trend Date.
        /// </summary>
        public DateTime AssetDate { get; set; }

        /// <summary>
        /// Gets or sets the Quality Asset Trend Performance Pct.
        /// </summary>
        public double? AssettPerformancePct { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendAssetsPerformance"/>.
        /// </summary>
        public WqcTrendAssetsPerformance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendAssetsPerformance"/>.
        /// </summary>
        /// <param name="assetDate">Asset date.</param>
        /// <param name="assettPerformancePct">Asset performance percent.</param>
        public WqcTrendAssetsPerformance(DateTime assetDate, double? assettPerformancePct)
        {
            // The property is spelled AssettPerformancePct, and serializers use that spelling as
            // the field name. Renaming it changes the output shape.
            AssetDate = assetDate;
            AssettPerformancePct = assettPerformancePct;
        }
    }
}
