namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Groups the account, site and corporate account context point ids of one site.
    /// </summary>
    public class SiteIdentifier
    {
        /// <summary>
        ///Property to identify the AccountCpId
        /// </summary>
        public long AccountCpId { get; set; }

        /// <summary>
        /// Property to identify the SiteCpId
        /// </summary>
        public long SiteCpId { get; set; }

        /// <summary>
        /// Property to identify the CorpAccountCpId
        /// </summary>
        public long CorpAccountCpId { get; set; }

        public SiteIdentifier()
        { }

        /// <summary>
        /// Parameter order is account, site, corporate account, which is not the order the
        /// properties are declared in.
        /// </summary>
        public SiteIdentifier(long accountCpId, long siteCpId, long corpAccountCpId)
        {
            AccountCpId = accountCpId;
            SiteCpId = siteCpId;
            CorpAccountCpId = corpAccountCpId;
        }
    }
}
