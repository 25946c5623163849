namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniMeasureDetails
    /// </summary>
    public class OmniMeasureDetails : OmniMeasureDetail
    {
        /// <summary>
        /// Gets or sets the count details.
        /// </summary>
        /// <value>
        /// The count details.
        /// </value>
        public OmniMeasureAssetCounts AssetCounts { get; set; } = new OmniMeasureAssetCounts();
    }
}
