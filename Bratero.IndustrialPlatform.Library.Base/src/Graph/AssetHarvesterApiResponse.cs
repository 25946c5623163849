using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Holds the response message and codes for the AHX Save and Update Response codes and messages.
    /// New codes and messages should be added as needed.
    /// </summary>
    public enum AssetHarvesterApiResponse    
    {
        /// <summary>
        /// Added when an asset is saved or updated successfully
        /// </summary>
        [Description("Saved Successfully")]
        Saved = 1,

        /// <summary>
        /// Added when an asset mapping is updated  failed
        /// </summary>
        [Description("Failed to save Context point mapping")]
        Failed = 2,

        /// <summary>
        /// Added when an None Selected for DAG Type
        /// </summary>
        [Description("Please select dagType as All or CybeDor")]
        SelectDagType = 3,

        /// <summary>
        /// Added when the asset is Hidden
        /// </summary>
        [Description("Asset is hidden.")]
        HiddenAsset = 4,
    }
}
