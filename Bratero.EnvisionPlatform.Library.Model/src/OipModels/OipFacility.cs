/*
 * Carries a facility's id, customer link, location fields and sold-to and ship-to values, all set
 * through its single constructor.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipFacility
    {
        /// <summary>
        /// The setter is internal, so code outside this assembly can read the id but not change it
        /// after construction.
        /// </summary>
        public int FacilityID { get; internal set; }
        public string FacilityName2 { get; set; }
        public int CustomerID { get; set; }
        public short? CountryID { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }

        /// <summary>
        /// With no parameterless constructor, all eight values must be supplied; countryID may be
        /// null.
        /// </summary>
        public OipFacility(int facilityID, string facilityName2, int customerID, short? countryID, string city, string state, string soldTo, string shipTo)
        {
            FacilityID = facilityID;
            FacilityName2 = facilityName2;
            CustomerID = customerID;
            CountryID = countryID;
            City = city;
            State = state;
            SoldTo = soldTo;
            ShipTo = shipTo;
        }
    }
}
