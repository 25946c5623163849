namespace Bratero.IndustrialPlatform.Library.Model.DeleteEngines
{
    /// <summary>
    /// Asset Map Measurement Delete Service Bus Message.
    /// </summary>
    public class AssetMapMeasurementDeleteServiceBusMessage
    {
        /// <summary>
        /// Gets or sets the asset map measurement delete identifier.
        /// </summary>
        /// <value>
        /// The asset map measurement delete identifier.
        /// </value>
        public long AssetMapMeasurementDeleteId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is asset harvester delete.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is asset harvester delete; otherwise, <c>false</c>.
        /// </value>
        public bool IsAssetHarvesterDelete { get; set; }
    }
}
