/*
 * Extends ContextPointEntity with account data: names, sales organisation, a four-line street
 * address, optional coordinates and time zone, ERP and MDM identifiers, and separate account-level
 * modification stamps. The long constructor passes its first fifteen arguments, in order, to the
 * base constructor. It copies the other twenty-six into this class's properties one to one.
 * BusinessUnitCode has no constructor parameter, so it is filled only by assigning it after
 * construction.
 */
using Bratero.CorePlatform.Library.Entity.Graph;

using System;

using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class AccountEntity : ContextPointEntity
    {
        public string AccountName { get; set; }
        public string AccountNameEnglish { get; set; }
        public string SINC { get; set; }
        public string SalesOrg { get; set; }
        public string Street { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string City { get; set; }
        public string StateProvince { get; set; }
        public string PostalCode { get; set; }
        public int? CoordinateType { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public double? Elevation { get; set; }
        public int? TimeZoneId { get; set; }
        public bool? ActiveInErp { get; set; }
        public string OriginationSourceSystem { get; set; }
        public string StateProvinceCode { get; set; }
        public int? CdmAccountNo { get; set; }
        public bool IsDemo { get; set; }
        public int? AccountTypeCode { get; set; }

        /// <summary>
        /// Neither constructor sets this; it stays null until assigned.
        /// </summary>
        public string BusinessUnitCode { get; set; }

        /// <summary>
        /// Unlike the coordinates, this is not nullable, so an account built with the parameterless
        /// constructor reports DateTime.MinValue here even when Latitude and Longitude are null.
        /// </summary>
        public DateTime CoordinateModifiedOn { get; set; }

        /// <summary>
        /// Kept apart from the base class's modifiedBy and modifiedOn, which the constructor passes
        /// to ContextPointEntity; this account-level pair comes from accountModifiedBy and
        /// accountModifiedOn.
        /// </summary>
        public long AccountModifiedBy { get; set; }

        public DateTime AccountModifiedOn { get; set; }
        public string MdmSiteId { get; set; }

        /// <summary>
        /// Leaves strings and nullable fields null, IsDemo false, and the DateTime and long stamps
        /// at their defaults, for callers that fill the properties one by one.
        /// </summary>
        public AccountEntity()
        {

        }

        /// <summary>
        /// Argument order must match exactly, because many neighbouring parameters share a type,
        /// such as the string address lines or the DateTime stamps, and a swap still compiles.
        /// </summary>
        public AccountEntity(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn, string accountName, string accountNameEnglish, string sinc, string salesOrg, string street, string addressLine2, string addressLine3, string addressLine4, string city, string stateProvince, string postalCode, int? coordinateType, double? latitude, double? longitude, double? elevation, int? timeZoneId, bool? activeInErp, string originationSourceSystem, string stateProvinceCode, int? cdmAccountNo, bool isDemo, int? accountTypeCode, DateTime coordinateModifiedOn, long accountModifiedBy, DateTime accountModifiedOn, string mdmSiteId)
           : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn)
        {
            AccountName = accountName;
            AccountNameEnglish = accountNameEnglish;
            SINC = sinc;
            SalesOrg = salesOrg;
            Street = street;
            AddressLine2 = addressLine2;
            AddressLine3 = addressLine3;
            AddressLine4 = addressLine4;
            City = city;
            StateProvince = stateProvince;
            PostalCode = postalCode;
            CoordinateType = coordinateType;
            Latitude = latitude;
            Longitude = longitude;
            Elevation = elevation;
            TimeZoneId = timeZoneId;
            ActiveInErp = activeInErp;
            OriginationSourceSystem = originationSourceSystem;
            StateProvinceCode = stateProvinceCode;
            CdmAccountNo = cdmAccountNo;
            IsDemo = isDemo;
            AccountTypeCode = accountTypeCode;
            CoordinateModifiedOn = coordinateModifiedOn;
            AccountModifiedBy = accountModifiedBy;
            AccountModifiedOn = accountModifiedOn;
            MdmSiteId = mdmSiteId;
        }
    }
}
