/*
 * Configuration shapes with no behavior of their own. An InputGroup names a group, its aggregation
 * type and one DependentMeasurementInfo. InventoryUnitUsageConfigurations nests
 * GeometryUnitUsageDetails, each listing InventoryUnitUsage unit choices.
 * MeasurementUnitConfiguration nests MeasurementUnitConfigMap entries, whose MeasurementUnitConfig
 * rows pair a signal type with a unit and an incoming unit.
 */
using Bratero.IndustrialPlatform.Library.Base.Telemetry;

namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    public class DependentMeasurementInfo
    {
        public string VariableName { get; set; }
        public long MeasurementId { get; set; }
        public short StuiTypeId { get; set; }
        public int StuiId { get; set; }
        public string UoM { get; set; }
        public string Description { get; set; }
        public List<int> ApplicableContextPointTypes { get; set; }
        public List<long> ApplicableMeasurementIds { get; set; }
    }
    public class GeometryUnitUsageDetails
    {
        public string Name { get; set; }
        public string GeometryName { get; set; }
        public int FractionalDigits { get; set; }
        public List<InventoryUnitUsage> UnitUsage { get; set; }
    }
    public class InputGroup
    {
        public bool AllowMultipleSelections { get; set; }
        public string InputGroupName { get; set; }
        public string ImmutableGroupResourceName { get; set; }
        public AggregationType AggregationTypeId { get; set; }
        public DependentMeasurementInfo DependentMeasurementInfo { get; set; }
    }
    public class InventoryUnitUsage
    {
        public int UnitTypeId { get; set; }
        public string Unit { get; set; }
        public string SubUnit { get; set; }
    }
    public class InventoryUnitUsageConfigurations
    {
        public string Id { get; set; }
        public List<GeometryUnitUsageDetails> Application { get; set; }
    }
    public class MeasurementUnitConfig
    {
        public int SignalType { get; set; }
        /// <summary>
        /// MeasureId and UnitId are nullable, so a mapping row can be kept without them; readers
        /// have to check HasValue before using either.
        /// </summary>
        public int? MeasureId { get; set; }
        public string Description { get; set; }
        public int? UnitId { get; set; }
        public string Unit { get; set; }
        public string IncomingUnit { get; set; }
    }
    public class MeasurementUnitConfigMap
    {
        public string ConfigId { get; set; }
        public List<MeasurementUnitConfig> Mappings { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, so lookups work on a map with no properties, while every
        /// list member in this file starts null until assigned.
        /// </summary>
        public Dictionary<string, string> ConfigProperties { get; set; } = new();
    }
    public class MeasurementUnitConfiguration
    {
        public string Id { get; set; }
        public string Datasource { get; set; }
        public List<MeasurementUnitConfigMap> Configurations { get; set; }
    }
}
