namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality
{
    /// <summary>
    /// WaterQualityCentral - Site-System-Performance.
    /// </summary>
    public class WqcSiteSystemPerformanceMany
    {
        /// <summary>
        /// Gets or sets the SiteId.
        /// </summary>
        public long SiteId { get; set; }

        /// <summary>
        /// Gets or sets the SystemId.
        /// </summary>
        public long SystemId { get; set; }

        /// <summary>
        /// Gets or sets the OverallPerformancePct.
        /// </summary>
        public double? OverallPerformancePct { get; set; }

        /// <summary>
        /// Gets or sets the OverallPerformanceColor.
        /// </summary>
        public string OverallPerformanceColor { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSiteSystemPerformanceMany"/>.
        /// </summary>
        public WqcSiteSystemPerformanceMany()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSiteSystemPerformanceMany"/>.
        /// </summary>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="overallPerformancePct">Overall performance percent.</param>
        /// <param name="overallPerformanceColor">Overall performance color.</param>
        public WqcSiteSystemPerformanceMany(long siteId, long systemId, double? overallPerformancePct, string overallPerformanceColor)
        {
            // Percent and colour are nullable, so a system with no computed performance can still
            // be listed with its ids.
            SiteId = siteId;
            SystemId = systemId;
            OverallPerformancePct = overallPerformancePct;
            OverallPerformanceColor = overallPerformanceColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSiteSystemPerformanceMany"/>.
        /// </summary>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="overallPerformancePct">Overall performance percent.</param>
        /// <param name="overallPerformanceColor">Overall performance color.</param>
        public WqcSiteSystemPerformanceMany(long systemId, double? overallPerformancePct, string overallPerformanceColor)
        {
            // SiteId stays 0 here. A caller that keys rows by site must use the four-argument
            // form.
            SystemId = systemId;
            OverallPerformancePct = overallPerformancePct;
            OverallPerformanceColor = overallPerformanceColor;
        }
    }
}
