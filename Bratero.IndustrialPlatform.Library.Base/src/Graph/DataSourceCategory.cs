using System;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration containing the eData enabled data source device categories.
    /// </summary>
    [Flags]
    public enum DataSourceCategory
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Controller device category.
        /// </summary>
        Controllers = 0x01,

        /// <summary>
        /// eData bottle and label etc.
        /// </summary>
        Edata = 0x02,

        /// <summary>
        /// LIMS
        /// </summary>
        LIMS = 0x04,
        
        /// <summary>
        /// All device categories
        /// </summary>
        All = Controllers | Edata | LIMS
    }
}
