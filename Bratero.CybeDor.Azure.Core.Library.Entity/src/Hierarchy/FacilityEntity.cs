/*
 * Holds one facility's names, address, ERP ids, sales fields, audit values and weight, with
 * DataAnnotations limits for validation. The full constructor copies twenty-seven arguments
 * unchanged and handles sourceId last: a present value is cast to ErpSourceType, while null leaves
 * SourceId at its default. The audit fields, country, status and weight are nullable value types,
 * so a row missing them still constructs.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Hierarchy;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Hierarchy
{
    public class FacilityEntity
    {
        public int FacilityId { get; set; }

        public int CustomerId { get; set; }

        public short? CountryId { get; set; }

        /// <summary>
        /// Required makes a null or empty FacilityName fail DataAnnotations validation; the
        /// constructor itself accepts null.
        /// </summary>
        [Required]
        [StringLength(55)]
        public string FacilityName { get; set; }

        [StringLength(55)]
        public string FacilityName2 { get; set; }

        [StringLength(150)]
        public string Address { get; set; }

        [StringLength(50)]
        public string City { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(50)]
        public string ZipCode { get; set; }

        [StringLength(50)]
        public string FacilitySincId { get; set; }

        [StringLength(50)]
        public string AlternateId { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public byte? ExtranetStatus { get; set; }

        [StringLength(50)]
        public string SoldTo { get; set; }

        public bool? FacilityNameUpdated { get; set; }

        [StringLength(50)]
        public string DistrictName { get; set; }

        [StringLength(50)]
        public string Sbu { get; set; }

        [StringLength(50)]
        public string ShipTo { get; set; }

        [StringLength(50)]
        public string SalesDistrict { get; set; }

        [StringLength(250)]
        public string SalesTerritory { get; set; }

        [StringLength(250)]
        public string SbuIdi { get; set; }

        [StringLength(250)]
        public string Sinc { get; set; }

        [StringLength(250)]
        public string SalesOrg { get; set; }

        public double? Weight { get; set; }

        /// <summary>
        /// SourceId is a non-nullable enum. When the constructor gets a null sourceId it keeps the
        /// enum's zero value, which cannot be told apart from an explicit 0.
        /// </summary>
        public ErpSourceType SourceId { get; set; }

        /// <summary>
        /// The parameterless constructor leaves SourceId at its zero value and every other property
        /// null or 0.
        /// </summary>
        public FacilityEntity() { }

        public FacilityEntity(int facilityId, int customerId, short? countryId, string facilityName, string facilityName2, string address, string city, string state, string zipCode, string facilitySincId, string alternateId, int? createdBy, DateTime? createdOn, int? modifiedBy, DateTime? modifiedOn, byte? extranetStatus, string soldTo, bool? facilityNameUpdated, string districtName, string sbu, string shipTo, string salesDistrict, string salesTerritory, string sbuIdi, string sinc, string salesOrg,
            double? weight, int? sourceId)
        {
            FacilityId = facilityId;
            CustomerId = customerId;
            CountryId = countryId;
            FacilityName = facilityName;
            FacilityName2 = facilityName2;
            Address = address;
            City = city;
            State = state;
            ZipCode = zipCode;
            FacilitySincId = facilitySincId;
            AlternateId = alternateId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            ExtranetStatus = extranetStatus;
            SoldTo = soldTo;
            FacilityNameUpdated = facilityNameUpdated;
            DistrictName = districtName;
            Sbu = sbu;
            ShipTo = shipTo;
            SalesDistrict = salesDistrict;
            SalesTerritory = salesTerritory;
            SbuIdi = sbuIdi;
            Sinc = sinc;
            SalesOrg = salesOrg;
            Weight = weight;
            // Only a present sourceId is cast. For example, sourceId 2 gives (ErpSourceType)2
            // whether or not that value is defined, while null skips the assignment.
            if(sourceId.HasValue)
                SourceId = (ErpSourceType)sourceId.Value;
        }
    }
}
