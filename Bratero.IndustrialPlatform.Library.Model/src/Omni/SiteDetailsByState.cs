using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniTopBottomSiteDetails
    /// </summary>
    public class OmniTopBottomSiteDetails
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OmniTopBottomSiteDetails"/> class.
        /// </summary>
        public OmniTopBottomSiteDetails()
        {
        }
        /// <summary>
        /// This constructor fills only the site and asset fields. AssetSubTypeId is an int here but
        /// a long in OmniTopBottomSiteDetailsModel, so copying from the model to this class needs
        /// an explicit narrowing cast. Strings are stored as given, with no null checks.
        /// </summary>
        public OmniTopBottomSiteDetails(long siteId, string siteName, string siteCity, string siteStateProvince, string siteCountryCode, long assetId, int assetSubTypeId, string assetName)
        {
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
            SiteCountryCode = siteCountryCode;
            AssetId = assetId;
            AssetSubTypeId = assetSubTypeId;
            AssetName = assetName;
        }

        /// <summary>
        /// Gets or sets the site id.
        /// </summary>
        /// <value>
        /// The site id.
        /// </value>
        public long SiteId { get; set; }
        /// <summary>
        /// Gets or sets the site name.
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
        /// Gets or sets the site state province.
        /// </summary>
        /// <value>
        /// The site state province.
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
        /// Gets or sets the asset id.
        /// </summary>
        /// <value>
        /// The asset id.
        /// </value>
        public long AssetId { get; set; }
        /// <summary>
        /// Gets or sets the asset sub type id.
        /// </summary>
        /// <value>
        /// The asset sub type id.
        /// </value>
        public int AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the asset.
        /// </summary>
        /// <value>
        /// The name of the asset.
        /// </value>
        public string AssetName { get; set; }
    }

    /// <summary>
    /// OmniTopBottomSiteDetailsModel
    /// </summary>
    public class OmniTopBottomSiteDetailsModel
    {

        /// <summary>
        /// Gets or sets the site id.
        /// </summary>
        /// <value>
        /// The site id.
        /// </value>
        public long SiteId { get; set; }

        /// <summary>
        /// Gets or sets the site key.
        /// </summary>
        /// <value>
        /// The site key.
        /// </value>
        [JsonIgnore]
        public long SiteKey { get; set; }

        /// <summary>
        /// Gets or sets the site name.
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
        /// Gets or sets the site state province.
        /// </summary>
        /// <value>
        /// The site state province.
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
        /// Gets or sets the asset id.
        /// </summary>
        /// <value>
        /// The asset id.
        /// </value>
        public long AssetId { get; set; }

        /// <summary>
        /// Gets or sets the asset key.
        /// </summary>
        /// <value>
        /// The asset key.
        /// </value>
        [JsonIgnore]
        public long AssetKey { get; set; }

        /// <summary>
        /// Gets or sets the asset sub type id.
        /// </summary>
        /// <value>
        /// The asset sub type id.
        /// </value>
        public long AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the asset.
        /// </summary>
        /// <value>
        /// The name of the asset.
        /// </value>
        public string AssetName { get; set; }

        /// <summary>
        /// Gets or sets the asset status PCT.
        /// </summary>
        /// <value>
        /// The asset status PCT.
        /// </value>
        public double? AssetStatusPct { get; set; }


        /// <summary>
        /// Gets or sets the color of the asset status.
        /// </summary>
        /// <value>
        /// The color of the asset status.
        /// </value>
        public StatusColor? AssetStatusColor { get; set; }
    }
}
