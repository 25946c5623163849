/*
 * Parameter key names shared by pages during navigation, so the sending and receiving sides use
 * identical strings.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.Helpers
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
