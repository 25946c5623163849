namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniPortContextPoint
    /// </summary>
    public class OmniPortContextPoint
    {
        /// <summary>
        /// Gets or sets the asset context point identifier.
        /// </summary>
        /// <value>
        /// The asset context point identifier.
        /// </value>
        public long AssetContextPointId { get; set; }

        /// <summary>
        /// Gets or sets the name of the asset context point type.
        /// </summary>
        /// <value>
        /// The name of the asset context point type.
        /// </value>
        public string AssetContextPointTypeName { get; set; }

        /// <summary>
        /// Gets or sets the asset context point type identifier.
        /// </summary>
        /// <value>
        /// The asset context point type identifier.
        /// </value>
        public int AssetContextPointTypeId { get; set; }

        /// <summary>
        /// Gets or sets the asset context point sub type identifier.
        /// </summary>
        /// <value>
        /// The asset context point sub type identifier.
        /// </value>
        public int AssetContextPointSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the port context point identifier.
        /// </summary>
        /// <value>
        /// The port context point identifier.
        /// </value>
        public long PortContextPointId { get; set; }

        /// <summary>
        /// Gets or sets the name of the port context point type.
        /// </summary>
        /// <value>
        /// The name of the port context point type.
        /// </value>
        public string PortContextPointTypeName { get; set; }

        /// <summary>
        /// Gets or sets the port context point type identifier.
        /// </summary>
        /// <value>
        /// The port context point type identifier.
        /// </value>
        public int PortContextPointTypeId { get; set; }

        /// <summary>
        /// Gets or sets the port context point sub type identifier.
        /// </summary>
        /// <value>
        /// The port context point sub type identifier.
        /// </value>
        public int PortContextPointSubTypeId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmniPortContextPoint"/> class.
        /// </summary>
        /// <param name="assetContextPointId">The asset context point identifier.</param>
        /// <param name="assetContextPointTypeName">Name of the asset context point type.</param>
        /// <param name="assetContextPointTypeId">The asset context point type identifier.</param>
        /// <param name="assetContextPointSubTypeId">The asset context point sub type identifier.</param>
        /// <param name="portContextPointId">The port context point identifier.</param>
        /// <param name="portContextPointTypeName">Name of the port context point type.</param>
        /// <param name="portContextPointTypeId">The port context point type identifier.</param>
        /// <param name="portContextPointSubTypeId">The port context point sub type identifier.</param>
        public OmniPortContextPoint(
            long assetContextPointId, 
            string assetContextPointTypeName, 
            int assetContextPointTypeId, 
            int assetContextPointSubTypeId, 
            long portContextPointId, 
            string portContextPointTypeName, 
            int portContextPointTypeId,
            int portContextPointSubTypeId)
        {
            // This is the only constructor the class declares, so there is no parameterless form.
            // Every instance must be built with all eight values in this order: the asset-side
            // identifier, type name, type id and sub type id, then the same four for the port.
            // Swapping the asset and port arguments still compiles, because the types on each side
            // match. Neither type name is checked, so a null passed here is stored even though the
            // property types are non-nullable strings. A serializer that needs a parameterless
            // constructor cannot create this type. The assignments only copy values, so the order
            // among them does not matter.
            this.AssetContextPointId = assetContextPointId;
            this.AssetContextPointTypeName = assetContextPointTypeName;
            this.AssetContextPointTypeId = assetContextPointTypeId;
            this.AssetContextPointSubTypeId = assetContextPointSubTypeId;
            this.PortContextPointId = portContextPointId;
            this.PortContextPointTypeName = portContextPointTypeName;
            this.PortContextPointTypeId = portContextPointTypeId;
            this.PortContextPointSubTypeId = portContextPointSubTypeId;
        }
    }
}
