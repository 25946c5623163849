/*
 * CRM account identifiers, business unit, context point, currency and unit of measure.
 */
using Bratero.CorePlatform.Library.Entity.Currency;
using Bratero.CorePlatform.Library.Base.Users;
using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    public class CrmAccount
    {
        public string? AccountNumber { get; set; }
        public Guid AccountId { get; set; }
        public Guid Districtid { get; set; }
        public string? SBU { get; set; }
        public Int64 ContextPointId { get; set; }
        public int CdmKey { get; set; }
        public CurrencyEntity? Currency { get; set; }
        public UnitsOfMeasureType Unit { get; set; }

        /// <summary>
        /// The owner ids carry System.Text.Json JsonIgnore, so they are left out when serialised
        /// with that library.
        /// </summary>
        [JsonIgnore]
        public Guid? PrimaryOwnerId { get; set; }

        [JsonIgnore]
        public Guid? OwnerId { get; set; }
    }
}
