/*
 * Describes the limits set up for one measurement on one asset context point: source type and
 * data-source group, display name, high and low limits, conditions, entry units, mapping locations
 * and an optional limit type id. No list starts initialized, so each is null until assigned.
 */
using Bratero.CorePlatform.Library.Model.Limits;
using System.Collections.Generic;
using System.Resources;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
    public class WqcPerformanceMeasurementL
    {
        public long AssetContextPointId { get; set; }
        public int AssetSubTypeId { get; set; }
        public int MeasurementId { get; set; }
        public int? StuiTypeId { get; set; }
        public long? StuiId { get; set; }
        public string SourceType { get; set; }
        public List<string> DataSourceGroup { get; set; }
        public string DisplayName { get; set; }
        public double? HighLimit { get; set; }
        public double? LowLimit { get; set; }
        public List<Condition> Conditions { get; set; }
        public string EntryUnit { get; set; }
        public string EntrySubunit { get; set; }
        public List<MappingLocation> MappingLocations { get; set; }
        public int? LimitTypeId { get; set; }
        public WqcPerformanceMeasurementL() { }
    }
}
