using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration containing the type of sites to be returned.
    /// </summary>
    public enum SiteSearchType
    {
        /// <summary>
        /// My Sites
        /// </summary>
        [Description("My Sites")]
        MySites =1,

        /// <summary>
        /// My Team Sites
        /// </summary>
        [Description("My Team Sites")]
        MyTeamSites =2
    }
}
