using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Graph
{
    /// <summary>
    /// Enumeration which contains the site deployment areas or group type list
    /// </summary>
    public enum AreaOrGroupType
    {
        /// <summary>
        /// Environmental area or group type
        /// </summary>
        [Description("Environmental")]
        Environmental = 0,

        /// <summary>
        /// Utilities area or group type
        /// </summary>
        [Description("Utilities")]
        Utilities = 1,

        /// <summary>
        /// Production area or group type
        /// </summary>
        [Description("Production")]
        Production = 2
    }
}
