namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniMeasureAssetCounts
    /// </summary>
    public class OmniMeasureAssetCounts
    {
        /// <summary>
        /// Gets or sets the count green.
        /// </summary>
        /// <value>
        /// The count green.
        /// </value>
        public int CountGreen { get; set; }

        /// <summary>
        /// Gets or sets the count yellow.
        /// </summary>
        /// <value>
        /// The count yellow.
        /// </value>
        public int CountYellow { get; set; }

        /// <summary>
        /// Gets or sets the count red.
        /// </summary>
        /// <value>
        /// The count red.
        /// </value>
        public int CountRed { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmniMeasureAssetCounts"/> class.
        /// </summary>
        public OmniMeasureAssetCounts()
        {
        }
    }
}
