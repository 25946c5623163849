namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System.Collections.Generic;

    /// <summary>
    /// WaterQualityCentral - Trend Site.
    /// </summary>
    public class WqcTrendSite
    {
        /// <summary>
        /// Gets or sets the Dag identifier.
        /// </summary>
        public long? DagId { get; set; }

        /// <summary>
        /// Gets or sets the SiteId.
        /// </summary>
        public long? SiteId { get; set; }

        /// <summary>
        /// Gets or sets the Site.SiteName.
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets the Site.SiteCity.
        /// </summary>
        public string SiteCity { get; set; }

        /// <summary>
        /// Gets or sets the Site.SiteStateProvince.
        /// </summary>
        public string SiteStateProvince { get; set; }

        /// <summary>
        /// Gets or sets the Site.SiteCountry.
        /// </summary>
        public string SiteCountry { get; set; }

        /// <summary>
        /// Gets or sets the Wqc Trend Systems.
        /// </summary>
        public List<WqcTrendSystem> WqcTrendSystems { get; set; } = [];

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendSite"/>.
        /// </summary>
        public WqcTrendSite()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendSite"/>.
        /// </summary>
        /// <param name="dagId">Dag identifier.</param>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="siteName">Site name.</param>
        /// <param name="siteCity">Site city.</param>
        /// <param name="siteStateProvince">Site state/prov.</param>
        public WqcTrendSite(long? dagId, long? siteId, string siteName, string siteCity, string siteStateProvince)
        {
            // SiteCountry is not an argument and stays null. WqcTrendSystems starts empty rather
            // than null.
            DagId = dagId;
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
        }

        /// <summary>
        /// Builds a site by id alone. The non-nullable argument means SiteId always holds a value.
        /// </summary>
        public WqcTrendSite(long siteId)
        {
            SiteId = siteId;
        }
    }
}
