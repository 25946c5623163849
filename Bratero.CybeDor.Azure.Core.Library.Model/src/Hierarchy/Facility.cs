namespace Bratero.CybeDor.Azure.Core.Library.Model.Hierarchy
{
    using System;
    using Entity.Hierarchy;

    /// <summary>Defines Facility Details.</summary>
    public class Facility : FacilityEntity
    {
        /// <summary>Initializes a new instance of the <see cref="Facility"/> class.</summary>
        public Facility()
        {
            // Intentionally empty.
        }

        /// <summary>Initializes a new instance of the <see cref="Facility"/> class.</summary>
        /// <param name="facilityId">Unique identifier of Facility.</param>
        /// <param name="customerId">Identifier of Customer Owns Facility.</param>
        /// <param name="countryId">Identifier of Country where Facility Exists.</param>
        /// <param name="facilityName">Captures Facility Name.</param>
        /// <param name="facilityName2">Captures Facility Name2.</param>
        /// <param name="address">Captures Facility Address.</param>
        /// <param name="city">Captures city details of Facility.</param>
        /// <param name="state">Captures state details of Facility.</param>
        /// <param name="zipCode">Captures Facility zip code.</param>
        /// <param name="facilitySincId">Unique Id for Facility in CC Application.</param>
        /// <param name="alternateId">Alternate unique identifier of facility.</param>
        /// <param name="createdBy">created by user identifier.</param>
        /// <param name="createdOn">created on date.</param>
        /// <param name="modifiedBy">Modified by user identifier.</param>
        /// <param name="modifiedOn">Modified on date.</param>
        /// <param name="extranetStatus">useful to track if identifiers and operational information related to Facility is available in website or portal.</param>
        /// <param name="soldTo">business number of facility from Sap.</param>
        /// <param name="facilityNameUpdated">Capture Facility Name is Modified or in default(false).</param>
        /// <param name="districtName">District name of Facility.</param>
        /// <param name="sbu">Unique business number from Ccdw.</param>
        /// <param name="shipTo">Ship number of Facility from Sales.</param>
        /// <param name="salesDistrict">District name from Sales.</param>
        /// <param name="salesTerritory">Sales territory of Facility.</param>
        /// <param name="sbuIdi">Unique business number from Ccdw idi.</param>
        /// <param name="sinc">Unique business number from CC hub number.</param>
        /// <param name="salesOrg">business sales organization number of facility.</param>
        /// <param name="weight">Weight used to calculate volume variances.</param>
        /// <param name="sourceId">Sectors Source Identifier.</param>
        public Facility(int facilityId, int customerId, short? countryId, string facilityName, string facilityName2, string address, string city, string state, string zipCode, string facilitySincId, string alternateId, int? createdBy, DateTime? createdOn, int? modifiedBy, DateTime? modifiedOn, byte? extranetStatus, string soldTo, bool? facilityNameUpdated, string districtName, string sbu, string shipTo, string salesDistrict, string salesTerritory, string sbuIdi, string sinc, string salesOrg, double? weight, int? sourceId)
            : base(facilityId, customerId, countryId, facilityName, facilityName2, address, city, state, zipCode, facilitySincId, alternateId, createdBy, createdOn, modifiedBy, modifiedOn, extranetStatus, soldTo, facilityNameUpdated, districtName, sbu, shipTo, salesDistrict, salesTerritory, sbuIdi, sinc, salesOrg, weight, sourceId)
        {
            // Intentionally empty.
        }
    }
}
