/*
 * Pairs a corporate account id and name with a site id and name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public class CorporateAccountSiteDetail
    {
        public long CorporateAccountId { get; set; }
        public string CorporateAccountName { get; set; }
        public long SiteId { get; set; }
        public string SiteName { get; set; }

        /// <summary>
        /// As the only constructor it removes the implicit parameterless one, so every instance
        /// must be built with all four values.
        /// </summary>
        public CorporateAccountSiteDetail(long corporateAccountId, string corporateAccountName, long siteId, string siteName)
        {
            CorporateAccountId = corporateAccountId;
            CorporateAccountName = corporateAccountName;
            SiteId = siteId;
            SiteName = siteName;
        }
    }
}
