namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniLowestPerformingAssets
    /// </summary>
    public class OmniLowestPerformingAssets
    {
        /// <summary>
        /// Gets or sets the asset identifier.
        /// </summary>
        /// <value>
        /// The asset identifier.
        /// </value>
        public long AssetId { get; set; }

        /// <summary>
        /// Gets or sets the asset sub type identifier.
        /// </summary>
        /// <value>
        /// The asset sub type identifier.
        /// </value>
        public int AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the asset.
        /// </summary>
        /// <value>
        /// The name of the asset.
        /// </value>
        public string? AssetName { get; set; }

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
