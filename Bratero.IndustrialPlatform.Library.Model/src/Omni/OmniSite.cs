namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniSite
    /// </summary>
    public class OmniSite
    {
        /// <summary>
        /// This is the only constructor the class declares, so every OmniSite starts from these
        /// five values. SiteStatusPct is not among them and stays null until a caller sets it.
        /// Readers must treat a missing status as null rather than zero.
        /// </summary>
        public OmniSite(long siteId, string siteName, string siteCity, string siteStateProvince, string siteCountryCode)
        {
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
            SiteCountryCode = siteCountryCode;
        }


        /// <summary>
        /// Gets or sets the site ID.
        /// </summary>
        /// <value>
        /// The site identifier.
        /// </value>
        public long SiteId { get; set; }


        /// <summary>
        /// Gets or sets the name of the site.
        /// </summary>
        /// <value>
        /// The name of the site.
        /// </value>
        public string? SiteName { get; set; }


        /// <summary>
        /// Gets or sets the site city.
        /// </summary>
        /// <value>
        /// The site city.
        /// </value>
        public string? SiteCity { get; set; }


        /// <summary>
        /// Gets or sets the state of the site.
        /// </summary>
        /// <value>
        /// The state of the site.
        /// </value>
        public string? SiteStateProvince { get; set; }


        /// <summary>
        /// Gets or sets the site country code.
        /// </summary>
        /// <value>
        /// The site country code.
        /// </value>
        public string? SiteCountryCode { get; set; }


        /// <summary>
        /// Gets or sets the site status.
        /// </summary>
        /// <value>
        /// The site status.
        /// </value>
        public double? SiteStatusPct { get; set; }
    }
}
