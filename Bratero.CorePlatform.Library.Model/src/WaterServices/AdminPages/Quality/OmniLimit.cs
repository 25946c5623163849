/*
 * Describes one quality limit row for an admin page: its condition, unit, US and metric defaults,
 * selection flags and four integer limits. Members typed object take whatever value is given, so
 * users must check their runtime type; the limits hold whole numbers only.
 */
namespace Bratero.CorePlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class OmniLimit
    {
        public string Condition { get; set; }
        public int NumberTypeId { get; set; }
        public object NumberTypeName { get; set; }
        public object TargetLimit { get; set; }
        public string FrontEndUnit { get; set; }
        public string UsStandardDefault { get; set; }
        public string MetricDefault { get; set; }
        public object MeasurementCategory { get; set; }
        public bool IsSelected { get; set; }
        public bool IsUsedForCalculation { get; set; }
        public object AssetClassificationId { get; set; }
        public object AssetClassificationName { get; set; }
        public object Frequency { get; set; }
        public int PerformancelowLimit { get; set; }
        public int PerformancehighLimit { get; set; }
        public int LowAlarmLimit { get; set; }
        public int HighAlarmLimit { get; set; }
    }    
}
