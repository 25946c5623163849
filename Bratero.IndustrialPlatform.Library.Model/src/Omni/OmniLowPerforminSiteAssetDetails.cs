namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniLowPerforminSiteAssetDetails
    /// </summary>
    public class OmniLowPerforminSiteAssetDetails : OmniLowestPerformingAssets
    {
        /// <summary>
        /// Gets or sets the site key.
        /// </summary>
        /// <value>
        /// The site key.
        /// </value>
        public long SiteKey { get; set; }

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

    }
}
