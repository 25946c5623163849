/*
 * Carries one site search row: group and context point ids, an optional corporate account id and
 * name, an ISO 3 country code, the site name and address parts. The eleven-argument constructor
 * copies each argument into its property. CustomerLocation is not among them and stays null unless
 * set afterwards.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class SiteSearch
    {
        public long DagId { get; set; }
        public long ContextPointId { get; set; }
        /// <summary>
        /// Nullable, so callers can pass null where no corporate account id applies, which stays
        /// distinct from 0.
        /// </summary>
        public long? CorpAcctId { get; set; }
        public string CorpAcctName { get; set; }
        /// <summary>
        /// Held apart from Country, which the constructor fills from its own argument.
        /// </summary>
        public string CountryCodeIso3 { get; set; }
        public string SiteName { get; set; }
        public string City { get; set; }
        public string StateProvince { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CustomerLocation { get; set; }
        public SiteSearch()
        { }

        public SiteSearch(long dagId, long contextPointId, long? corpAcctId, string corpAcctName, string countryCodeIso3, string siteName, string city, string stateProvince, string street, string postalCode, string country)
        {
            DagId = dagId;
            ContextPointId = contextPointId;
            CorpAcctId = corpAcctId;
            CorpAcctName = corpAcctName;
            CountryCodeIso3 = countryCodeIso3;
            SiteName = siteName;
            City = city;
            StateProvince = stateProvince;
            Street = street;
            PostalCode = postalCode;
            Country = country;
        }
    }
}
