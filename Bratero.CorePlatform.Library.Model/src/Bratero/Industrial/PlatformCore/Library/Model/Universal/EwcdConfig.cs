/*
 * Plain record of blade details tied to a device tag, with audit dates and a deletion flag.
 */
using System;

namespace Bratero.Industrial.PlatformCore.Library.Model.Universal
{
    public class EwcdConfig
    {
        public Guid BladeDetailsId { get; set; }
        public Guid DeviceTag { get; set; }
        public string BladeMaterialType { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Held as decimal so the cost stays exact; CurrencyCode names its currency and is not
        /// checked here.
        /// </summary>
        public decimal BladeCost { get; set; }    
        public string CurrencyCode { get; set; }
        public string Product { get; set; }
        public string Grade { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
