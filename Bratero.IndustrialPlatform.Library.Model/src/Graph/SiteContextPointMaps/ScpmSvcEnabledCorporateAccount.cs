namespace Bratero.IndustrialPlatform.Library.Model.Graph.SiteContextPointMaps
{
    /// <summary>
    /// A corporate account context point and its name.
    /// </summary>
    public class ScpmSvcEnabledCorporateAccount
    {
        /// <summary>
        /// Property to identify tht ContextPointId
        /// </summary>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Property to identify the CorporateAccountName
        /// </summary>
        public string CorporateAccountName { get; set; }

        public ScpmSvcEnabledCorporateAccount()
        { }

        public ScpmSvcEnabledCorporateAccount(long contextPointId, string corporateAccountName)
        {
            ContextPointId = contextPointId;
            CorporateAccountName = corporateAccountName;
        }
    }
}
