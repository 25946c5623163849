/*
 * Models a site context point: it extends SiteEntity with DAG, account, country, CDM key, child
 * and time zone fields, and exposes the base context-point members through IContextPoint. Its
 * constructors form three groups. Long row-shaped overloads funnel into the master constructor,
 * which calls the base and then sets the extra fields. Shorter overloads call other base
 * constructors, and a few run the default base constructor and assign fields one by one.
 * SiteDisplayName builds a label from SiteName, CustomerLocation and Street on each read.
 */
using System;
using System.Collections.Generic;
using Entity = Bratero.CorePlatform.Library.Entity;
using Model = Bratero.CorePlatform.Library.Model;
using Bratero.CorePlatform.Library.Base.Graph;
using Newtonsoft.Json;


namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class Site : Entity.Graph.SiteEntity, IContextPoint
    {
        /// <summary>
        /// Only the master constructor stores this from an argument, and every overload that
        /// delegates to it passes null, so it is null unless the master constructor is called
        /// directly or the setter is used.
        /// </summary>
        public long? SecondaryContextPointId { get; set; }
        /// <summary>
        /// Among the delegating overloads, only the one that takes both dagId and dagName passes a
        /// name through. The others pass null.
        /// </summary>
        public string DagName { get; set; }
        /// <summary>
        /// Country lives on this class rather than the base, because the master constructor does
        /// not forward country to SiteEntity. Some overloads take countryName and others country;
        /// both land here.
        /// </summary>
        public string Country { get; set; }
        public string CountryCodeIso3 { get; set; }
        /// <summary>
        /// Set by the master constructor (null from its delegating overloads) and by the
        /// account-taking overloads. Those that take a non-nullable long always store a value,
        /// possibly 0.
        /// </summary>
        public long? CorpAccountId { get; set; }
        public string CorpAccountName { get; set; }
        /// <summary>
        /// No constructor sets Message; only the setter does.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// No constructor sets CustomerLocation, yet SiteDisplayName reads it, so the label omits
        /// it until a caller assigns it.
        /// </summary>
        public string CustomerLocation { get; set; }
        /// <summary>
        /// Only the overload that takes cdmSiteKey first and the row overload with cdmSiteKey
        /// before elevation set this. Elsewhere it stays null.
        /// </summary>
        public int? CdmSiteKey { get; set; }
        /// <summary>
        /// Nothing here creates this list, so it is null until assigned. Because it holds
        /// IContextPoint items, a site can carry children of any context point type.
        /// </summary>
        public List<IContextPoint> Children { get; set; }
        /// <summary>
        /// With NullValueHandling.Ignore, Newtonsoft.Json leaves this property out of the output
        /// when it is null, instead of writing null as it does for the other properties.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public TimeZoneCdm TimeZoneCdm { get; set; }

        /// <summary>
        /// The label joins the non-empty parts with " - ". For example, SiteName "Plant",
        /// CustomerLocation "North" and Street "1 Main" give "Plant - North - 1 Main". With an
        /// empty Street the same site gives "Plant - North". A null SiteName still yields a leading
        /// " - ", since null interpolates as empty text.
        /// </summary>
        public string SiteDisplayName
        {
            get
            {
                if (!String.IsNullOrEmpty(CustomerLocation) && !String.IsNullOrEmpty(Street))
                    return $"{SiteName} - {CustomerLocation} - {Street}";
                else if (!String.IsNullOrEmpty(CustomerLocation))
                    return $"{SiteName} - {CustomerLocation}";
                else if (!String.IsNullOrEmpty(Street))
                    return $"{SiteName} - {Street}";
                // This is reached when both CustomerLocation and Street are null or empty, and it
                // returns SiteName unchanged, even when that is null.
                return SiteName;
            }
        }

        /// <summary>
        /// Every field keeps its default, with Children, TimeZoneCdm and Country all null.
        /// </summary>
        public Site() { }

        /// <summary>
        /// This row overload carries a DAG id and name but no account. It forwards null for the
        /// secondary id and account id, and an empty string rather than null for the account name.
        /// </summary>
        public Site(long? dagId, string dagName, long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
                    int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source,
                    string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy,
                    DateTime modifiedOn, string siteName, string siteNameEnglish, string friendlyName, string street, string city,
                    string stateProvince, string postalCode, string country, double latitude, double longitude, string cdmSiteNo, double? elevation,
                    int? coordinateType, DateTime? coordinateModifiedOn, int? timeZoneId, long siteModifiedBy, DateTime siteModifiedOn) :
            this(null, null, string.Empty, dagId, dagName, contextPointId, contextPointName, contextPointStatusTypeId,
                contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source,
                sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy,
                modifiedOn, siteName, siteNameEnglish, friendlyName, street, city,
                stateProvince, postalCode, country, latitude, longitude, cdmSiteNo, elevation,
                coordinateType, coordinateModifiedOn, timeZoneId, siteModifiedBy, siteModifiedOn)
        {

        }
        /// <summary>
        /// The master constructor hands the context-point and site fields to the SiteEntity
        /// constructor first. country goes to neither base call nor base field; only Country below
        /// keeps it.
        /// </summary>
        public Site(long? secondaryContextPointId, long? corpAccountId, string corpAccountName, long? dagId, string dagName, long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
                    int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source,
                    string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy,
                    DateTime modifiedOn, string siteName, string siteNameEnglish, string friendlyName, string street, string city,
                    string stateProvince, string postalCode, string country, double latitude, double longitude, string cdmSiteNo, double? elevation,
                    int? coordinateType, DateTime? coordinateModifiedOn, int? timeZoneId, long siteModifiedBy, DateTime siteModifiedOn) :
                 base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId,
                    source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn, siteName,
                    siteNameEnglish, friendlyName, street, city, stateProvince, postalCode, latitude, longitude, cdmSiteNo, elevation,
                    coordinateType, coordinateModifiedOn, timeZoneId, siteModifiedBy, siteModifiedOn)
        {
            // These are assigned after the base call because that call takes none of them. DagId
            // is a base member set here, since the base constructor used has no DAG argument.
            SecondaryContextPointId = secondaryContextPointId;
            CorpAccountId = corpAccountId;
            CorpAccountName = corpAccountName;
            DagId = dagId;
            DagName = dagName;
            Country = country;
        }

        /// <summary>
        /// This overload has no DAG and no country: it forwards null for dagId, dagName and
        /// country, so Country ends up null.
        /// </summary>
        public Site(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
                    int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source,
                    string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy,
                    DateTime modifiedOn, string siteName, string siteNameEnglish, string friendlyName, string street, string city,
                    string stateProvince, string postalCode, double latitude, double longitude, string cdmSiteNo, double? elevation,
                    int? coordinateType, DateTime? coordinateModifiedOn, int? timeZoneId, long siteModifiedBy, DateTime siteModifiedOn) :
            this(null, null, string.Empty, null, null, contextPointId, contextPointName, contextPointStatusTypeId,
                contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source,
                sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy,
                modifiedOn, siteName, siteNameEnglish, friendlyName, street, city,
                stateProvince, postalCode, null, latitude, longitude, cdmSiteNo, elevation,
                coordinateType, coordinateModifiedOn, timeZoneId, siteModifiedBy, siteModifiedOn)
        {

        }

        /// <summary>
        /// It keeps dagId but forwards null for dagName and country, so DagName and Country are
        /// null even when DagId is set.
        /// </summary>
        public Site(long? dagId, long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
                   int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source,
                   string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy,
                   DateTime modifiedOn, string siteName, string siteNameEnglish, string friendlyName, string street, string city,
                   string stateProvince, string postalCode, double latitude, double longitude, string cdmSiteNo, double? elevation,
                   int? coordinateType, DateTime? coordinateModifiedOn, int? timeZoneId, long siteModifiedBy, DateTime siteModifiedOn) :
           this(null, null, string.Empty, dagId, null, contextPointId, contextPointName, contextPointStatusTypeId,
               contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source,
               sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy,
               modifiedOn, siteName, siteNameEnglish, friendlyName, street, city,
               stateProvince, postalCode, null, latitude, longitude, cdmSiteNo, elevation,
               coordinateType, coordinateModifiedOn, timeZoneId, siteModifiedBy, siteModifiedOn)
        {

        }

        /// <summary>
        /// It matches the overload without a DAG but keeps country, and it adds countryCodeIso3 as
        /// the last argument.
        /// </summary>
        public Site(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
                     int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source,
                     string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy,
                     DateTime modifiedOn, string siteName, string siteNameEnglish, string friendlyName, string street, string city,
                     string stateProvince, string postalCode, string country, double latitude, double longitude, string cdmSiteNo,
                     double? elevation, int? coordinateType, DateTime? coordinateModifiedOn, int? timeZoneId, long siteModifiedBy,
                     DateTime siteModifiedOn, string countryCodeIso3) :
            this(null, null, string.Empty, null, null, contextPointId, contextPointName, contextPointStatusTypeId,
                contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source,
                sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy,
                modifiedOn, siteName, siteNameEnglish, friendlyName, street, city,
                stateProvince, postalCode, country, latitude, longitude, cdmSiteNo, elevation,
                coordinateType, coordinateModifiedOn, timeZoneId, siteModifiedBy, siteModifiedOn)
        {
            // This is set only after the master constructor returns, because the master
            // constructor has no countryCodeIso3 parameter.
            CountryCodeIso3 = countryCodeIso3;
        }

        /// <summary>
        /// It uses the nine-argument base constructor, which takes postalAbbreviation. Country and
        /// CountryCodeIso3 are set here because that base constructor takes neither, and DAG,
        /// account and key fields stay default.
        /// </summary>
        public Site(long contextPointId, string friendlyName, string siteNameEnglish, string siteName, string cdmSiteNo, string city,
            string street, string stateProvince, string postalAbbreviation, string countryName, string countryCodeIso3) :
            base(contextPointId, friendlyName, siteNameEnglish, siteName, cdmSiteNo, city,
             street, stateProvince, postalAbbreviation)
        {
            CountryCodeIso3 = countryCodeIso3;
            Country = countryName;
        }

        /// <summary>
        /// It uses the thirteen-argument base constructor with coordinates. Here elevation and
        /// coordinateType are non-nullable, unlike the row overloads, so a value is always passed.
        /// </summary>
        public Site(long contextPointId, string friendlyName, string siteNameEnglish, string siteName, string cdmSiteNo, string city,
            string street, string stateProvince, double latitude, double longitude, double elevation, int coordinateType,
            string postalAbbreviation, string countryName, string countryCodeIso3) :
            base(contextPointId, friendlyName, siteNameEnglish, siteName, cdmSiteNo, city,
             street, stateProvince, latitude, longitude, elevation, coordinateType, postalAbbreviation)
        {
            CountryCodeIso3 = countryCodeIso3;
            Country = countryName;
        }

        /// <summary>
        /// This is the coordinate form plus cdmSiteKey and an account. corpAccountId is a
        /// non-nullable long, so CorpAccountId is never null after this constructor; a missing
        /// account shows as whatever number the caller passes, such as 0.
        /// </summary>
        public Site(int? cdmSiteKey, long contextPointId, string friendlyName, string siteNameEnglish, string siteName, string cdmSiteNo, string city,
            string street, string stateProvince, double latitude, double longitude, double elevation, int coordinateType,
            string postalAbbreviation, string countryName, string countryCodeIso3, long corpAccountId, string corpAccountName) :
            base(contextPointId, friendlyName, siteNameEnglish, siteName, cdmSiteNo, city,
             street, stateProvince, latitude, longitude, elevation, coordinateType, postalAbbreviation)
        {
            CdmSiteKey = cdmSiteKey;
            CountryCodeIso3 = countryCodeIso3;
            Country = countryName;
            CorpAccountId = corpAccountId;
            CorpAccountName = corpAccountName;
        }

        /// <summary>
        /// No base constructor is named, so the parameterless base constructor runs and then five
        /// base fields are assigned. DagId, Country, PostalCode and the remaining fields keep their
        /// defaults.
        /// </summary>
        public Site(long siteContextPointId, string siteName, string city, string stateProvince, string street)
        {
            base.ContextPointId = siteContextPointId;
            base.SiteName = siteName;
            base.City = city;
            base.StateProvince = stateProvince;
            base.Street = street;
        }

        /// <summary>
        /// dagId is a non-nullable long, so DagId always gets a value here; 0 is stored as 0, not
        /// null.
        /// </summary>
        public Site(long dagId, long siteContextPointId, string siteName, string city,
                    string stateProvince, string street, string country)
        {
            base.DagId = dagId;
            base.ContextPointId = siteContextPointId;
            base.SiteName = siteName;
            base.City = city;
            base.StateProvince = stateProvince;
            base.Street = street;
            Country = country;

        }

        /// <summary>
        /// It matches the previous overload and also sets CountryCodeIso3 and PostalCode.
        /// </summary>
        public Site(long dagId, long siteContextPointId, string siteName, string city,
                    string stateProvince, string street, string country, string countryCodeIso3, string postalCode)
        {
            base.DagId = dagId;
            base.ContextPointId = siteContextPointId;
            base.SiteName = siteName;
            base.City = city;
            base.StateProvince = stateProvince;
            base.Street = street;
            Country = country;
            CountryCodeIso3 = countryCodeIso3;
            base.PostalCode = postalCode;
        }

        /// <summary>
        /// This row overload places cdmSiteKey between cdmSiteNo and elevation, which gives it a
        /// different parameter list from the countryCodeIso3-only overload. It sets CdmSiteKey and
        /// CountryCodeIso3 after delegating.
        /// </summary>
        public Site(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId,
                    int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source,
                    string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy,
                    DateTime modifiedOn, string siteName, string siteNameEnglish, string friendlyName, string street, string city,
                    string stateProvince, string postalCode, string country, double latitude, double longitude, string cdmSiteNo,
                    int? cdmSiteKey, double? elevation, int? coordinateType, DateTime? coordinateModifiedOn, int? timeZoneId, long siteModifiedBy, DateTime siteModifiedOn, string countryCodeIso3) :
            this(null, null, string.Empty, null, null, contextPointId, contextPointName, contextPointStatusTypeId,
                contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source,
                sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy,
                modifiedOn, siteName, siteNameEnglish, friendlyName, street, city,
                stateProvince, postalCode, country, latitude, longitude, cdmSiteNo, elevation,
                coordinateType, coordinateModifiedOn, timeZoneId, siteModifiedBy, siteModifiedOn)
        {
            CdmSiteKey = cdmSiteKey;
            CountryCodeIso3 = countryCodeIso3;
        }

        /// <summary>
        /// Assigns fields directly, including the account and country. corpAccountId is nullable
        /// here, so CorpAccountId can stay null.
        /// </summary>
        public Site(long dagId, long siteContextPointId, long? corpAccountId, string corpAccountName, string siteName, string city,
            string stateProvince, string street, string country)
        {
            base.DagId = dagId;
            base.ContextPointId = siteContextPointId;
            CorpAccountId = corpAccountId;
            CorpAccountName = corpAccountName;
            base.SiteName = siteName;
            base.City = city;
            base.StateProvince = stateProvince;
            base.Street = street;
            Country = country;
        }

        /// <summary>
        /// It matches the previous overload without country, so Country stays null.
        /// </summary>
        public Site(long dagId, long siteContextPointId, long? corpAccountId, string corpAccountName, string siteName, string city,
            string stateProvince, string street)
        {
            base.DagId = dagId;
            base.ContextPointId = siteContextPointId;
            CorpAccountId = corpAccountId;
            CorpAccountName = corpAccountName;
            base.SiteName = siteName;
            base.City = city;
            base.StateProvince = stateProvince;
            base.Street = street;
        }

        /// <summary>
        /// It calls the three-argument base constructor and sets nothing itself, so Country,
        /// account and DAG fields stay default.
        /// </summary>
        public Site(long siteContextPointId, string siteName, int? timeZoneId) : base(siteContextPointId, siteName, timeZoneId)
        {
        }

        /// <summary>
        /// It matches the coordinate-and-account overload that starts with cdmSiteKey, minus that
        /// key, so CdmSiteKey stays null.
        /// </summary>
        public Site(long contextPointId, string friendlyName, string siteNameEnglish, string siteName, string cdmSiteNo, string city,
            string street, string stateProvince, double latitude, double longitude, double elevation, int coordinateType,
            string postalAbbreviation, string countryName, string countryCodeIso3, long corpAccountId, string corpAccountName) :
            base(contextPointId, friendlyName, siteNameEnglish, siteName, cdmSiteNo, city,
             street, stateProvince, latitude, longitude, elevation, coordinateType, postalAbbreviation)
        {
            CountryCodeIso3 = countryCodeIso3;
            Country = countryName;
            CorpAccountId = corpAccountId;
            CorpAccountName = corpAccountName;
        }

        #region IContextPoint
        /// <summary>
        /// Each explicit member reads and writes the matching base member, so a value set through
        /// IContextPoint is the same one seen through Site. The pretty-name members are read-only
        /// through the interface.
        /// </summary>
        long IContextPoint.ContextPointId { get => base.ContextPointId; set => base.ContextPointId = value; }
        string IContextPoint.ContextPointName { get => base.ContextPointName; set => base.ContextPointName = value; }
        ContextPointType IContextPoint.ContextPointType { get => base.ContextPointType; set => base.ContextPointType = value; }
        string IContextPoint.ContextPointTypePrettyName => base.ContextPointTypePrettyName;
        int IContextPoint.ContextPointSubTypeId { get => base.ContextPointSubTypeId; set => base.ContextPointSubTypeId = value; }
        string IContextPoint.ContextPointSubTypeName { get => base.ContextPointSubTypeName; set => base.ContextPointSubTypeName = value; }
        ContextPointSourceType IContextPoint.ContextPointSourceType { get => base.ContextPointSourceType; set => base.ContextPointSourceType = value; }
        string IContextPoint.ContextPointSourceTypePrettyName => base.ContextPointSourceTypePrettyName;
        ContextPointStatusType IContextPoint.ContextPointStatusType { get => base.ContextPointStatusType; set => base.ContextPointStatusType = value; }
        string IContextPoint.ContextPointStatusTypePrettyName => base.ContextPointStatusTypePrettyName;
        DateTime IContextPoint.CreatedOn { get => base.CreatedOn; set => base.CreatedOn = value; }
        DateTime IContextPoint.RetiredOn { get => base.RetiredOn; set => base.RetiredOn = value; }
        DateTime IContextPoint.ModifiedOn { get => base.ModifiedOn; set => base.ModifiedOn = value; }
        long IContextPoint.ModifiedBy { get => base.ModifiedBy; set => base.ModifiedBy = value; }
        string IContextPoint.Source { get => base.Source; set => base.Source = value; }
        string IContextPoint.SourceIdentifier { get => base.SourceIdentifier; set => base.SourceIdentifier = value; }
        #endregion

    }
}
