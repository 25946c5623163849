using System;
using Entity = Bratero.CorePlatform.Library.Entity;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    /// <summary>
    /// Lightweight site with a computed location string and corporate account fields.
    /// </summary>
    public class SiteLite : Entity.Graph.SiteLiteEntity
    {
        /// <summary>
        /// Always rebuilt from the address fields, and the setter discards what it is given.
        /// </summary>
        public string CustomerLocation
        {
            get
            {
                // The rule depends on CountryCodeIso3, compared without case. For "usa" or "can",
                // a 2-character StateProvince is used, otherwise PostalCode, falling back to
                // StateProvince. For other codes it uses PostalCode, then a 3-character Country,
                // then CountryCodeIso3, then Country. City "Austin", "USA", "TX" gives "Austin,
                // TX". A null City still yields a leading ", ".
                return ($"{this.City}, {(this.CountryCodeIso3?.ToLower() == "usa" || this.CountryCodeIso3?.ToLower() == "can" ? (this.StateProvince?.Length == 2 ? this.StateProvince : this.PostalCode ?? this.StateProvince) : this.PostalCode ?? (this.Country?.Length == 3 ? this.Country : this.CountryCodeIso3 ?? this.Country))}");
            }
            set { }
        }

        /// <summary>
        /// Read-only in effect, since the setter ignores its value. The location part is always
        /// included, but Street only when it is non-empty.
        /// </summary>
        public string DisplaySiteName
        {
            get
            {
                return (String.IsNullOrEmpty(Street)) ? $"{SiteName} - {CustomerLocation}" : $"{SiteName} - {CustomerLocation} - {Street}";
            }
            set { }
        }

        public string CountryCodeIso3 { get; set; }
        public string Country { get; set; }
        public long CorporateAcctId { get; set; }
        public string CorporateAcctName { get; set; }
        public SiteLite() { }
        public SiteLite(long contextPointId, string siteName, string city, string stateProvince, string street, string country)
        {
            base.ContextPointId = contextPointId;
            base.SiteName = siteName;
            base.City = city;
            base.StateProvince = stateProvince;
            base.Street = street;
            Country = country;
        }

        public SiteLite(long contextPointId, string siteName, string city, string stateProvince, string street, string country,
            long corpAcctId, string corpAcctName)
        {
            base.ContextPointId = contextPointId;
            base.SiteName = siteName;
            base.City = city;
            base.StateProvince = stateProvince;
            base.Street = street;
            Country = country;
            CorporateAcctId = corpAcctId;
            CorporateAcctName = corpAcctName;
        }
    }
}
