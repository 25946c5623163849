using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Corporate Account and its Sites
    /// </summary>
    public class CorporateSiteContextPointMap
    {
        /// <summary>
        /// Each entry maps one corporate account to the context point ids of its sites.
        /// </summary>
        public List<CorporateSiteMap> CorporateSiteMapping { get; set; }
    }

    /// <summary>
    /// Model representing Cp Id for Corporate and Sites
    /// </summary>
    public class CorporateSiteMap
    {
        /// <summary>
        /// Corporate Account Cp Id
        /// </summary>
        public long CorporateAccountCpId { get; set; }

        /// <summary>
        /// Site Cp Id's
        /// </summary>
        public List<long> SiteCpIds { get; set; }
    }
}
