/*
 * Gathers the context for mapping measurements onto one asset and port. It holds the site, DAG,
 * asset and port context point ids and names, the category, and the list of per-measurement
 * mapping details. It also carries an optional measurement instance, flow meter map, scale unit
 * and asset configuration. The class has no behaviour, and every member is a settable property.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using Bratero.IndustrialPlatform.Library.Model.WaterFlowIntelligence;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MapMeasurement
    {
        public string MeasureType { get; set; }
        public long SiteContextPointId { get; set; }
        public long DagContextPointId { get; set; }
        public long CategoryId { get; set; }
        public ContextPointType ContextPointType { get; set; }
        public int AssetContextPointSubTypeId { get; set; }
        public string AssetContextPointSubTypeName { get; set; }
        public string AssetContextPointTypePrettyName { get; set; }
        public long AssetContextPointId { get; set; }
        public string AssetContextPointName { get; set; }
        public long PortContextPointId { get; set; }
        public string PortContextPointName { get; set; }
        public int PortContextSubTypeId { get; set; }
        /// <summary>
        /// Each entry describes one mapping target through its To* fields. The list is null until a
        /// caller assigns it.
        /// </summary>
        public List<MapMeasurementDetails> MeasurementContextPointMaps { get; set; }
        public MeasurementInstance MeasurementInstance { get; set; }
        public FlowMeterInfoMeasurementInstanceMap FlowMeterInfoMeasurementInstanceMap { get; set; }
        public string ScaleUnit { get; set; }
        public AssetConfig AssetConfig { get; set; }
    }
}
