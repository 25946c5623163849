using System;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    /// <summary>
    ///     <para>Entity Name - Site Entity</para>
    ///     <para>Type - static</para>
    ///     <para>DB table / sp type - fct_contextPoint </para>
    ///     <para>Description - Site entity</para>
    /// </summary>
    public class SiteEntity : SiteLiteEntity
    {
        /// <summary>
        /// Stored in a field behind get and set methods rather than a property, so property-based
        /// serializers skip it.
        /// </summary>
        private int? timeZoneId;
        #region Properties

        /// <summary>
        /// Geographic coordinate that specifies the north-south position of a point on the Earth's surface.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Geographic coordinate that specifies the east-west position of a point on the Earth's surface.
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        ///  Vertical distance of a location above or below a fixed reference level
        /// </summary>
        public double? Elevation { get; set; }

        /// <summary>
        /// Distinguishes how the system captured latitude/longitude based on Cdm source system data
        /// </summary>
        public int? CoordinateType { get; set; }

        /// <summary>
        /// Captures when the coordinates were last modified.
        /// </summary>
        public DateTime? CoordinateModifiedOn { get; set; }

        /// <summary>
        /// Time Zone Id of the Site
        /// </summary>
        public int? GetTimeZoneId()
        {
            return timeZoneId;
        }
        /// <summary>
        /// Time Zone Id of the Site
        /// </summary>
        public void SetTimeZoneId(int? value)
        {
            timeZoneId = value;
        }

        /// <summary>
        /// Site Modified By
        /// </summary>
        public long SiteModifiedBy { get; set; }

        /// <summary>
        /// Site Modified On
        /// </summary>
        public DateTime SiteModifiedOn { get; set; }
        #endregion

        /// <summary>
        /// Needed for JSON deserialization and object initializers.
        /// </summary>
        public SiteEntity() { }

        /// <summary>
        /// Constructor to map all the properties of the site.
        /// </summary>
        #region Assigning to Property-1
        public SiteEntity(long contextPointId, string contextPointName,
            int contextPointStatusTypeId, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName,
            int contextPointSourceTypeId, string source, string sourceIdentifier,
            int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn,
            long modifiedBy, DateTime modifiedOn,
            string siteName, string siteNameEnglish, string friendlyName, string street, string city, string stateProvince, string postalCode,
            double latitude, double longitude, string cdmSiteNo, double? elevation,
            int? coordinateType, DateTime? coordinateModifiedOn, int? timeZoneId,
            long siteModifiedBy, DateTime siteModifiedOn)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn)
        {
            // The address fields come from SiteLiteEntity; the base constructor fills only the
            // context point columns.
            SiteName = siteName;
            SiteNameEnglish = siteNameEnglish;
            FriendlyName = friendlyName;
            Street = street;
            City = city;
            StateProvince = stateProvince;
            PostalCode = postalCode;
            Latitude = latitude;
            Longitude = longitude;
            CdmSiteNo = cdmSiteNo;
            Elevation = elevation;
            CoordinateType = coordinateType;
            CoordinateModifiedOn = coordinateModifiedOn;
            // Goes through the setter because the time zone is a field, not a property.
            SetTimeZoneId(timeZoneId);
            SiteModifiedBy = siteModifiedBy;
            SiteModifiedOn = siteModifiedOn;
        }
        #endregion

        /// <summary>
        /// Constructor to get values for Site Lite details
        /// </summary>
        #region Constructor-2
        public SiteEntity(long contextPointId, string friendlyName, string siteNameEnglish, string siteName, string cdmSiteNo,
                            string city, string street, string stateProvince, string postalAbbreviation)
        {
            // Does not call the context point base constructor, so only ContextPointId is set
            // among its fields.
            ContextPointId = contextPointId;
            SiteName = siteName;
            SiteNameEnglish = siteNameEnglish;
            FriendlyName = friendlyName;
            City = city;
            Street = street;
            StateProvince = stateProvince;
            // The postal abbreviation argument goes into PostalCode.
            PostalCode = postalAbbreviation;
            CdmSiteNo = cdmSiteNo;
        }
        #endregion

        /// <summary>
        /// Constructor to get values for Site Lite details
        /// </summary>
        #region Constructor-3
        public SiteEntity(long contextPointId, string friendlyName, string siteNameEnglish, string siteName, string cdmSiteNo, string city,
                            string street, string stateProvince, double latitude, double longitude, double elevation, int coordinateType, string postalAbbreviation)
        {
            // Elevation and coordinate type are required here, unlike the nullable properties they
            // fill.
            ContextPointId = contextPointId;
            SiteName = siteName;
            SiteNameEnglish = siteNameEnglish;
            FriendlyName = friendlyName;
            City = city;
            Street = street;
            StateProvince = stateProvince;
            Latitude = latitude;
            Longitude = longitude;
            Elevation = elevation;
            CoordinateType = coordinateType;
            // The argument order differs from the property order; the postal abbreviation goes
            // into PostalCode.
            PostalCode = postalAbbreviation;
            CdmSiteNo = cdmSiteNo;
        }
        #endregion

        /// <summary>
        /// Constructor to get values
        /// </summary>
        #region Constructor-4
        public SiteEntity(long siteContextPointId, string siteName, int? timeZoneId)
        {
            // Sets only identity, name and time zone; coordinates stay 0 and other fields stay
            // null.
            ContextPointId = siteContextPointId;
            SiteName = siteName;
            SetTimeZoneId(timeZoneId);
        }
        #endregion
    }
}
