/*
 * Holds string keys for navigation parameters; being const, their text is compiled into every
 * assembly that uses them.
 */
namespace Bratero.IndustrialApps.Edata.Helpers
{
    public class NavigationConstants
    {
        public const string SUB_CONFIG_ID = "SubConfigId";
        public const string SUB_CONFIG_NAME = "SubConfigName";
        public const string MEASUREMENT_MEASUREMENT_INSTANCE_ID = "MeasurementInstanceId";
        public const string MEASUREMENT_UNITOFMEASURE = "UnitOfMeasure";
        public const string RBI_TAB_ID = "TabId";
    }
}
