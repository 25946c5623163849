/*
 * Extends KpiEntity with display and lookup data for a KPI, such as asset type, system sub type
 * and port names, resource names, an enabled flag, the service map id, an asset context point id
 * and a performance ratio. Each constructor forwards its core fields to a matching base
 * constructor and then sets only the extra fields that overload accepts. Properties that no
 * overload receives stay at their defaults. Four properties carry JsonIgnore, so Newtonsoft.Json
 * leaves them out when it serializes.
 */
using Entities = Bratero.IndustrialPlatform.Library.Entity;
using Graph = Bratero.CorePlatform.Library.Base.Graph;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    using Base = Bratero.IndustrialPlatform.Library.Base.Aggregation;
    public class Kpi : Bratero.IndustrialPlatform.Library.Entity.Aggregation.KpiEntity
    {
        /// <summary>
        /// Leaves every field at its default.
        /// </summary>
        public Kpi() { }

        /// <summary>
        /// Sets only the KPI id, through the base constructor.
        /// </summary>
        public Kpi(long kpiId) : base(kpiId)
        {

        }

        /// <summary>
        /// Takes stuiId as short?, while the next overload takes it as int?, so the argument's type
        /// picks which base constructor runs.
        /// </summary>
        public Kpi(long kpiId, Base.KpiType kpiTypeId, long measurementId, short? stuiTypeId, short? stuiId, int? dataSource, string sourceType, int? assetClassficationId, string measurementName, string displayName, int order, string stuiType) : base(kpiId, kpiTypeId, measurementId, stuiTypeId, stuiId, dataSource, sourceType, assetClassficationId, measurementName, displayName, order, stuiType)
        {
        }

        public Kpi(long kpiId, Base.KpiType kpiTypeId, long measurementId, short? stuiTypeId, int? stuiId, string displayName) : base(kpiId, kpiTypeId, measurementId, stuiTypeId, stuiId, displayName)
        {
        }

        /// <summary>
        /// Only some arguments go to the base. Asset type names, resource names, the port names,
        /// isEnabled and serviceKpiMapId are set here. usePortNameinKpiDisplayName arrives as an
        /// int and Convert.ToBoolean turns any nonzero value into true, so 0 gives false and 1 or 2
        /// give true.
        /// </summary>
        public Kpi(long kpiId, int kpiTypeId, int systemTypeId, int systemSubTypeId, int assetSubTypeId, string assetTypeName, string assetTypeResourceName, string sourceType, int? dataSource, int? assetClassficationId, int portSubTypeId, long measurementId, string measurementName, string measurementResourceName, short? stuiTypeId, int? stuiId, string kpiDisplayName, string portName, string portResourceName, Int32 usePortNameinKpiDisplayName, bool isEnabled, int serviceKpiMapId) : base(kpiId, kpiTypeId, systemTypeId, systemSubTypeId, assetSubTypeId, sourceType, dataSource, assetClassficationId, portSubTypeId, measurementId, measurementName, stuiTypeId, stuiId, kpiDisplayName)
        {
            IsEnabled = isEnabled;
            AssetTypeName = assetTypeName;
            AssetTypeResourceName = assetTypeResourceName;
            ServiceKpiMapId = serviceKpiMapId;
            MeasurementResourceName = measurementResourceName;
            PortResourceName = portResourceName;
            UsePortNameinKpiDisplayName = Convert.ToBoolean(usePortNameinKpiDisplayName);
            PortName = portName;
        }

        /// <summary>
        /// The only overload that sets AssetContextPointId; the base receives just the KPI id and
        /// asset sub type id.
        /// </summary>
        public Kpi(long kpiId, int assetSubTypeId, long? assetContextPointId) : base(kpiId, assetSubTypeId)
        {
            AssetContextPointId = assetContextPointId;
        }

        /// <summary>
        /// Sets nothing beyond what the base constructor takes.
        /// </summary>
        public Kpi(string displayName, long measurementId, int? stuiId, short? stuiTypeId, int? systemSubTypeId, int? assetSubTypeId, int? portSubTypeId, int? dataSourceTypeId) : base(displayName, measurementId, stuiId, stuiTypeId, systemSubTypeId, assetSubTypeId, portSubTypeId, dataSourceTypeId)
        {
        }

        /// <summary>
        /// This overload and the next differ only in whether order is short? or int?. Both pass
        /// order.GetValueOrDefault(), so a null order reaches the base as 0.
        /// </summary>
        public Kpi(string displayName, long measurementId, int? stuiId, short? stuiTypeId, int? systemSubTypeId, int? assetSubTypeId, int? portSubTypeId, int? dataSource, short? order, int serviceKpiMapId, bool? isIncludedInAggregation, int kpiTypeId, int aggregationFrequency) : base(displayName, measurementId, stuiId, stuiTypeId, systemSubTypeId, assetSubTypeId, portSubTypeId, dataSource, order.GetValueOrDefault(), isIncludedInAggregation, kpiTypeId, aggregationFrequency)
        {
            ServiceKpiMapId = serviceKpiMapId;
        }

        public Kpi(string displayName, long measurementId, int? stuiId, short? stuiTypeId, int? systemSubTypeId, int? assetSubTypeId, int? portSubTypeId, int? dataSource, int? order, int serviceKpiMapId, bool? isIncludedInAggregation, int kpiTypeId, int aggregationFrequency) : base(displayName, measurementId, stuiId, stuiTypeId, systemSubTypeId, assetSubTypeId, portSubTypeId, dataSource, order.GetValueOrDefault(), isIncludedInAggregation, kpiTypeId, aggregationFrequency)
        {
            ServiceKpiMapId = serviceKpiMapId;
        }

        /// <summary>
        /// The assetSubTypeName argument is stored in AssetTypeName, not in a sub-type property.
        /// </summary>
        public Kpi(string displayName, long measurementId, int? stuiId, short? stuiTypeId, int? systemSubTypeId, string systemSubTypeName, int? assetSubTypeId, string assetSubTypeName, int? portSubTypeId, string portName, int? dataSourceTypeId) : base(displayName, measurementId, stuiId, stuiTypeId, systemSubTypeId, assetSubTypeId, portSubTypeId, dataSourceTypeId)
        {
            SystemSubTypeName = systemSubTypeName;
            AssetTypeName = assetSubTypeName;
            PortName = portName;
        }

        /// <summary>
        /// Combines the names of the previous overload with the order, service map and aggregation
        /// arguments of the earlier ones, and again turns a null order into 0.
        /// </summary>
        public Kpi(string displayName, long measurementId, int? stuiId, short? stuiTypeId, int? systemSubTypeId, string systemSubTypeName, int? assetSubTypeId, string assetSubTypeName, int? portSubTypeId, string portName, int? dataSource, short? order, int serviceKpiMapId, bool? isIncludedInAggregation, int kpiTypeId, int aggregationFrequency) : base(displayName, measurementId, stuiId, stuiTypeId, systemSubTypeId, assetSubTypeId, portSubTypeId, dataSource, order.GetValueOrDefault(), isIncludedInAggregation, kpiTypeId, aggregationFrequency)
        {
            ServiceKpiMapId = serviceKpiMapId;
            SystemSubTypeName = systemSubTypeName;
            AssetTypeName = assetSubTypeName;
            PortName = portName;
        }

        /// <summary>
        /// The only overload that takes a KPI id together with the display-name arguments, and the
        /// only one that sets PerformanceRatio.
        /// </summary>
        public Kpi(long kpiId, string displayName, long measurementId, int? stuiId, short? stuiTypeId, int? systemSubTypeId, string systemSubTypeName, int? assetSubTypeId, string assetSubTypeName, int? portSubTypeId, string portName, int? dataSource, short? order, int serviceKpiMapId, bool? isIncludedInAggregation, int kpiTypeId, int aggregationFrequency, double performanceRatio) 
            : base(kpiId, displayName, measurementId, stuiId, stuiTypeId, systemSubTypeId, assetSubTypeId, portSubTypeId, dataSource, order.GetValueOrDefault(), isIncludedInAggregation, kpiTypeId, aggregationFrequency)
        {
            ServiceKpiMapId = serviceKpiMapId;
            SystemSubTypeName = systemSubTypeName;
            AssetTypeName = assetSubTypeName;
            PortName = portName;
            PerformanceRatio = performanceRatio;
        }
        /// <summary>
        /// Set only by the overload that takes isEnabled; otherwise false.
        /// </summary>
        public bool IsEnabled { get; set; }

        public string AssetTypeName { get; set; }
        [JsonIgnore]
        public string AssetTypeResourceName { get; set; }

        public string SystemSubTypeName { get; set; }
        public int ServiceKpiMapId { get; set; }
        [JsonIgnore]
        public string MeasurementResourceName { get; set; }
        [JsonIgnore]
        public string PortResourceName { get; set; }
        [JsonIgnore]
        public Boolean UsePortNameinKpiDisplayName { get; set; }
        public string PortName { get; set; }
        /// <summary>
        /// Stays null unless the (kpiId, assetSubTypeId, assetContextPointId) overload is used.
        /// </summary>
        public long? AssetContextPointId { get; set; }
        /// <summary>
        /// Stays 0 unless the overload ending in performanceRatio is used.
        /// </summary>
        public double PerformanceRatio { get; set; }
    }
}
