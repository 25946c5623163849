using System;
namespace Bratero.EnvisionPlatform.Library.Model.Hierarchy
{
    /// <summary>
    /// Subset of faccility information for facility headers
    /// </summary>
    public class DisplayFacility
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Gets or sets the display text.
        /// </summary>
        public string DisplayText { get; set; }
        /// <summary>
        /// Sold-to of the facility; ShipTo holds its ship-to.
        /// </summary>
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        /// <summary>
        /// Account Guid, for the facility header link in the UI (cross-account access).
        /// </summary>
        public Guid AccountGuid { get; set; }
        /// <summary>
        /// Leaves AccountGuid as Guid.Empty and the strings null until they are set.
        /// </summary>
        public DisplayFacility() { }

        /// <summary>
        /// SoldTo, ShipTo and AccountGuid keep their defaults with this overload.
        /// </summary>
        public DisplayFacility(int id, string displayText)
        {
            this.Id = id;
            this.DisplayText = displayText;
        }
        /// <summary>
        /// DisplayText stays null with this overload.
        /// </summary>
        public DisplayFacility(int id, Guid accountGuid, string soldTo, string shipTo)
        {
            this.Id = id;
            this.AccountGuid = accountGuid;
            this.SoldTo = soldTo;
            this.ShipTo = shipTo;
        }
        public DisplayFacility(int id, Guid accountGuid, string soldTo, string shipTo, string displayText)
        {
            this.Id = id;
            this.AccountGuid = accountGuid;
            this.SoldTo = soldTo;
            this.ShipTo = shipTo;
            this.DisplayText = displayText;
        }
    }
}
