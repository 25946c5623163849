/*
 * Describes one Eroi value type and its unit handling: the unit as received, the unit to convert
 * to and the unit to store, with an optional density for conversions. DimensionalUsageKeys lists
 * keys tied to the value.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact
{
    public class ProjectEroiValue
    {
        public int EroiValueTypeID { get; set; }
        public string EroiValueType { get; set; }
        public string EroiValueName { get; set; }
        public string Unit { get; set; }
        public string IncomingUnit { get; set; }
        public string ConvertToUnit { get; set; }
        public string UnitToStore { get; set; }
        public double? ConversionDensity { get; set; }
        public long EroiValueId { get; set; }
        public bool? IsAmountEnabled { get; set; }
        public string ResourceKey { get; set; }
        public List<string> DimensionalUsageKeys { get; set; }
        public int? MeasureId { get; set; }
    }
}
