namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Basic object containing Corporate Account using SiteId
    /// </summary>
    public class CorporateAccountDetails
    {
        /// <summary>
        /// Corporate Site Context Point identifier.
        /// </summary>
        public long CorporateAccountId { get; set; }

        /// <summary>
        /// Corporate Site Context Point name.
        /// </summary>
        public string CorporateAccountName { get; set; }

        /// <summary>
        /// Site used to look up the corporate account. There is no parameterless constructor, so
        /// deserializers must bind to the constructor parameters.
        /// </summary>
        public long SiteId { get; set; }


        /// <summary>
        /// The parameter order (site id first) differs from the property order, so take care to
        /// pass arguments positionally in the right order.
        /// </summary>
        public CorporateAccountDetails(long siteId, long corpAcctId, string corpAcctName)
        {
            SiteId = siteId;
            CorporateAccountId = corpAcctId;
            CorporateAccountName = corpAcctName;
        }

    }
}
