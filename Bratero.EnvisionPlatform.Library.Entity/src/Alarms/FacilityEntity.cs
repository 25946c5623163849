using Bratero.CybeDor.Azure.Core.Library.Base.Telemetry;
using System;

using System.Diagnostics.CodeAnalysis;


namespace Bratero.EnvisionPlatform.Library.Entity.Alarms
{
    /// <summary>
    /// <para type="description">Represents a FacilityEntity</para>
    /// </summary>
    public class FacilityEntity
    {
        #region Properties


        /// <summary>
        /// The CustomerId
        /// </summary>
        public Int32 CustomerId { get; set; }

        /// <summary>
        /// The FacilityId
        /// </summary>
        public Int32 FacilityId { get; set; }

        /// <summary>
        /// The FacilityName
        /// </summary>
        public string FacilityName { get; set; }

        /// <summary>
        /// The CustomerName
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// The Sold To
        /// </summary>
        public string SoldTo { get; set; }

        /// <summary>
        /// The Ship To
        /// </summary>
        public string ShipTo { get; set; }

        /// <summary>
        /// The City
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// The State
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// The Status
        /// </summary>
        public Int32 Status { get; set; }

        #region used for package Entity purpose
        /// <summary>
        /// Display Name
        /// </summary>
        public string DisplayName { get; set; }
        
        /// <summary>
        /// CityAndState
        /// </summary>
        public string CityandSate { get; set; }
        /// <summary>
        /// SoldTo and ShipTo
        /// </summary>
        public string SoldToandShipTo { get; set; }
        #endregion

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new instance of the FacilityEntity class.
        /// </summary>
        public FacilityEntity()	// constructor
        {

        }

        /// <summary>
        /// Creates a new instance of the FacilityEntity class.
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="facilityId"></param>
        /// <param name="facilityName"></param>
        /// <param name="customerName"></param>
        /// <param name="soldTo"></param>
        /// <param name="shipTo"></param>
        /// <param name="city"></param>
        /// <param name="state"></param>
        /// <param name="status"></param>
        /// <param name="displayName"></param>
        /// <param name="cityAndState"></param>
        /// <param name="soldToAndShipTo"></param>
        public FacilityEntity(Int32 customerId, Int32 facilityId, string facilityName, string customerName, string soldTo, string shipTo, string city, string state, Int32 status, string displayName, string cityAndState, string soldToAndShipTo)	// constructor
        {
            //Set values
            this.CustomerId = customerId;
            this.FacilityId = facilityId;
            this.FacilityName = facilityName;
            this.CustomerName = customerName;
            this.SoldTo = soldTo;
            this.ShipTo = shipTo;
            this.City = city;
            this.State = state;
            // Status is a raw integer with no enum or range check, so whatever code the caller
            // passes is kept.
            this.Status = status;
            // DisplayName is likewise stored as supplied and is not derived from the facility or
            // customer name.
            this.DisplayName = displayName;
            // The combined city and state text is stored as passed in; it is never built from City
            // and State, so the two can disagree if callers supply different values.
            this.CityandSate = cityAndState;
            // Like the city and state field, the combined sold-to and ship-to text is taken from
            // the caller and is not built from SoldTo and ShipTo.
            this.SoldToandShipTo = soldToAndShipTo;
            
        }

        #endregion
    }
}
