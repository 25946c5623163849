using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// holds the status of the response for the delete asset
    /// </summary>
    public enum DeleteAssetResponse
    {
        /// <summary>
        /// Added when an Exception Occured
        /// </summary>
        [Description("Exception Occurred.")]
        Exception=0,

        /// <summary>
        /// Added when the asset Removed Successfully.
        /// </summary>
        [Description("Removed Successfully.")]
        Removed=1,

        /// <summary>
        /// Added when an Asset Mapping is  Available
        /// </summary>
        [Description("Mappings Are Available.")]
        MappingsAvailable=2,

        /// <summary>
        /// Added when Asset Historical Data Available
        /// </summary>
        [Description("Historical Data Available.")]
        HistoricalDataAvailable=3,

        /// <summary>
        /// Added when the asset is Hidden
        /// </summary>
        [Description("Asset Is Hidden.")]
        AssetHidden=4,
        
        /// <summary>
        /// Added when an Asset Mapping Not Available.
        /// </summary>
        [Description("No Mappings Are Available.")]
        MappingsUnAvailable = 5 
    }
}
