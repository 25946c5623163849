using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniSiteAssetDetails
    /// </summary>
    public class OmniSiteAssetDetails
    {
        /// <summary>
        /// Gets or sets the corporate acount identifier.
        /// </summary>
        /// <value>
        /// The corporate acount identifier.
        /// </value>
        public long CorporateAcountId { get; set; }

        /// <summary>
        /// Gets or sets the dag identifier.
        /// </summary>
        /// <value>
        /// The dag identifier.
        /// </value>
        public long DagId { get; set; }

        /// <summary>
        /// Gets or sets the site identifier.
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
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets the site city.
        /// </summary>
        /// <value>
        /// The site city.
        /// </value>
        public string SiteCity { get; set; }

        /// <summary>
        /// Gets or sets the state of the site province.
        /// </summary>
        /// <value>
        /// The state of the site province.
        /// </value>
        public string SiteStateProvince { get; set; }

        /// <summary>
        /// Gets or sets the site country code.
        /// </summary>
        /// <value>
        /// The site country code.
        /// </value>
        public string SiteCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the site status PCT.
        /// </summary>
        /// <value>
        /// The site status PCT.
        /// </value>
        public double? SiteStatusPct { get; set; }

        /// <summary>
        /// Gets or sets the color of the site status.
        /// </summary>
        /// <value>
        /// The color of the site status.
        /// </value>
        public StatusColor? SiteStatusColor { get; set; }

        /// <summary>
        /// Gets or sets the omni system data.
        /// </summary>
        /// <value>
        /// The omni system data.
        /// </value>
        public IEnumerable<OmniSystem>? OmniSystemData { get; set; }
    }
}
