/*
 * Describes one configurable asset property: its name, key, display order, whether it is required,
 * and which control types edit its limits and units.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class AssetConfigurations
    {
        public string PropertyName { get; set; }
        public string PropertyKey { get; set; }
        public int order { get; set; }
        public bool IsRequired { get; set; }
        public string dimensionalUsageKey { get; set; }
        public string performanceLowLimitControlType { get; set; }
        public string performanceHighLimitControlType { get; set; }
        public string alarmLowLimitControlType { get; set; }
        public string alarmHignLimitControlType { get; set; }
        public string unitcontrolType { get; set; }
    }
}
