using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Entity.Currency;
using Newtonsoft.Json;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    /// <summary>
    /// cmv
    /// </summary>
    public class Cmv
    {
        /// <summary>
        /// Celsius method variability id 
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// The name of the Celsius method variability
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The name of the Celsius Currency
        /// </summary>
        public CurrencyEntity Currency { get; set; }
        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        public UnitsOfMeasureType Unit { get; set; }
        /// <summary>
        /// Celsius account id
        /// </summary>
        public Guid AccountGuid { get; set; }
        /// <summary>
        /// primary owner id
        /// </summary>
        [JsonIgnore]
        public Guid? PrimaryOwnerId { get; set; }

        /// <summary>
        /// owner guid 
        /// </summary>
        [JsonIgnore]
        public Guid? OwnerId { get; set; }
    }
}
