using System;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Asset Tree type enumarator.
    /// </summary>
    [Flags]
    public enum AssetTreeType
    {
        /// <summary>
        /// Only Asset Tree.
        /// </summary>
        AssetTree = 0x01,

        /// <summary>
        /// Only Asset Harvester.
        /// </summary>
        AssetHarvester = 0x02,

        /// <summary>
        /// All.
        /// </summary>
        All = AssetTree | AssetHarvester
    }
}
