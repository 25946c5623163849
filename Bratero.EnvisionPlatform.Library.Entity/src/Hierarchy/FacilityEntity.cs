using Bratero.CybeDor.Azure.Core.Library.Model.Hierarchy;

namespace Bratero.EnvisionPlatform.Library.Entity.Hierarchy
{
    /// <summary>
    /// Model class used for holding facility details
    /// </summary>
    public class FacilityEntity : Facility
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FacilityEntity"/> class.
        /// </summary>
        /// <param name="facilityID">The facility unique identifier.</param>
        /// <param name="facilityName2">The facility name2.</param>
        /// <param name="customerID">The customer unique identifier.</param>
        /// <param name="countryID">The country unique identifier.</param>
        /// <param name="city">The city.</param>
        /// <param name="state">The state.</param>
        /// <param name="soldTo">The sold to.</param>
        /// <param name="shipTo">The ship to.</param>
        public FacilityEntity(int facilityID, string facilityName2, int customerID, short? countryID, string city, string state, string soldTo, string shipTo)
        {
            // The ID-suffixed arguments are assigned to properties inherited from Facility.
            FacilityId = facilityID;
            FacilityName2 = facilityName2;
            CustomerId = customerID;
            // CountryId may be null when the facility has no country.
            CountryId = countryID;
            City = city;
            State = state;
            SoldTo = soldTo;
            ShipTo = shipTo;
        }
    }
}
