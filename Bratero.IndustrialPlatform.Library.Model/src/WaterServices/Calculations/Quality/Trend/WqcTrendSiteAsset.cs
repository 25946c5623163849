namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System.Collections.Generic;

    /// <summary>
    /// WaterQualityCentral - Trend Site Assets.
    /// </summary>
    public class WqcTrendSiteAsset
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
        /// Gets or sets the Wqc Trend Assets.
        /// </summary>
        public List<WqcTrendAsset> WqcTrendAssets { get; set; } = [];

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendSiteAsset"/>.
        /// </summary>
        public WqcTrendSiteAsset()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendSiteAsset"/>.
        /// </summary>
        /// <param name="dagId">Dag identifier.</param>
        /// <param name="siteId">Site unique identifier.</param>
        /// <param name="siteName">Site name.</param>
        /// <param name="siteCity">Site city.</param>
        /// <param name="siteStateProvince">Site state/prov.</param>
        public WqcTrendSiteAsset(long? dagId, long? siteId, string siteName, string siteCity, string siteStateProvince)
        {
            // Same shape as WqcTrendSite but holds assets directly, with no system level.
            // WqcTrendAssets starts as an empty list.
            DagId = dagId;
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
        }

        /// <summary>
        /// Builds a site by id alone. Names and DagId stay null.
        /// </summary>
        public WqcTrendSiteAsset(long siteId)
        {
            SiteId = siteId;
        }
    }
}
