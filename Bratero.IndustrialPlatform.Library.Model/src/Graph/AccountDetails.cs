/*
 * Holds a flat set of account and site fields, mostly strings. The values are filled either by
 * property setters or by the seven-argument constructor.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AccountDetails
    {
        public long CorporateAccountId { get; set; }
        public string CorporateAccountName { get; set; }
        public string SiteName { get; set; }
        public string SoldToShipTo { get; set; }
        public string AccountName { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string CustomerLocation { get; set; }
        public AccountDetails() { }
        /// <summary>
        /// Assigns seven of the eight properties. CustomerLocation stays null unless it is set
        /// afterwards.
        /// </summary>
        public AccountDetails(long corporateAccountId, string corporateAccountName, string siteName, string soldToShipTo, string accountName, string city, string street)
        {
            CorporateAccountId = corporateAccountId;
            CorporateAccountName = corporateAccountName;
            SiteName = siteName;
            SoldToShipTo = soldToShipTo;
            AccountName = accountName;
            City = city;
            Street = street;
        }
    }
}
