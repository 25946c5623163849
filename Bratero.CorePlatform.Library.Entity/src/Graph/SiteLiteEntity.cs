using System;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    /// <summary>
    ///     <para>Entity Name - Site Lite Entity</para>
    ///     <para>Type - static</para>
    ///     <para>DB table / sp type - fct_contextPoint </para>
    ///     <para>Description - Site Lite entity</para>
    /// </summary>
    public class SiteLiteEntity : ContextPointEntity
    {
        #region Properties
        /// <summary>
        ///     Site name
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        ///     Site name in English
        /// </summary>
        public string SiteNameEnglish { get; set; }

        /// <summary>
        ///     Site friendly name
        /// </summary>
        public string FriendlyName { get; set; }

        /// <summary>
        ///     street name of the site
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        ///     City name of the site
        /// </summary>
        public string City { get; set; }

        /// <summary>
        ///     State or Province name of the site
        /// </summary>
        public string StateProvince { get; set; }

        /// <summary>
        ///     Postal code of the site
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        ///     Cdm Name's Source number.
        /// </summary>
        public string CdmSiteNo { get; set; }
        #endregion

        /// <summary>
        /// Needed for JSON deserialization and object initializers.
        /// </summary>
        public SiteLiteEntity() { }

        /// <summary>
        /// Constructor to get values for Site Lite details
        /// </summary>
        #region Constructor-1
        public SiteLiteEntity(long contextPointId, string siteName, string city, string stateProvince, string street)
        {
            // Sets ContextPointId and four address fields; everything else stays null or default.
            ContextPointId = contextPointId;
            SiteName = siteName;
            City = city;
            StateProvince = stateProvince;
            Street = street;
        }
        #endregion

        /// <summary>
        /// Constructor to get values for Site Lite details
        /// </summary>
        #region Constructor-2
        public SiteLiteEntity(long contextPointId, string siteName, string siteNameEnglish, string friendlyName, string street, string city, string stateProvince, string postalCode, string cdmSiteNo)
        {
            // The parameter order (street before city) differs from the assignment order; callers
            // must follow the signature.
            ContextPointId = contextPointId;
            SiteName = siteName;
            SiteNameEnglish = siteNameEnglish;
            FriendlyName = friendlyName;
            City = city;
            StateProvince = stateProvince;
            Street = street;
            PostalCode = postalCode;
            CdmSiteNo = cdmSiteNo;
        }
        #endregion

        /// <summary>
        /// Constructor to get values for Site Lite details
        /// </summary>
        #region Constructor-3
        public SiteLiteEntity(string siteName, string siteNameEnglish, string friendlyName, string street, string city, string stateProvince, string postalCode, string cdmSiteNo)
        {
            // Leaves ContextPointId at 0 for a site not yet stored.
            SiteName = siteName;
            SiteNameEnglish = siteNameEnglish;
            FriendlyName = friendlyName;
            Street = street;
            City = city;
            StateProvince = stateProvince;
            PostalCode = postalCode;
            CdmSiteNo = cdmSiteNo;
        }
        #endregion

        /// <summary>
        /// Site Lite Entity
        /// </summary>
        #region Constructor-4
        public SiteLiteEntity(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn)
        {
        }
        #endregion
    }
}
