/*
 * Holds one keyed asset design property, with design and process-side values each kept as a
 * nullable number and as text, plus cooling-water and unit control strings.
 */
namespace Bratero.CorePlatform.Library.Model.Omni
{
    public class OmniAssetDesignProperties
    {
        public string PropertyKey { get; set; }
        public string DimensionalUsageKey { get; set; }
        public double? DesignValue { get; set; }
        public string DesignValueText { get; set; }
        public double? ProcessSideValue { get; set; }
        public string ProcessSideValueText { get; set; }
        public string CoolingWaterSide { get; set; }
        public string UnitcontrolText { get; set; }
    }
}
