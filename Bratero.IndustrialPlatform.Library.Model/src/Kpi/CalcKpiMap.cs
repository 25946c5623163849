/*
 * Holds one KPI calculation mapping: the target measurement instance, its StartOn to EndOn window,
 * the context point ids for corporate account, Dag, site, system, port, asset and data source, and
 * the KPI's measurement and Stui data. The full constructor copies each argument into a property
 * and converts the integer KPI type and filter ids to their enums. The parameterless constructor
 * leaves every property at its default.
 */
using System;
using Base = Bratero.IndustrialPlatform.Library.Base;

namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    public class CalcKpiMap
    {
        public CalcKpiMap() { }

        /// <summary>
        /// Parameter names do not always match property names: measurementInstanceId goes to
        /// ToMeasurementInstanceId, dagId to DagContextPointId, corporateAccountId to
        /// CorporateContextPointId, and siteId, portId, systemId and assetId to the matching
        /// ContextPointId properties.
        /// </summary>
        public CalcKpiMap(long measurementInstanceId, DateTime startOn, DateTime endOn, short operation, long dagId, long corporateAccountId, long siteId, long dataSource, long dataSourceSubType, long? portId, long systemId, long? assetId, long dataSourceContextPointId, long contextPointId, long contextPointTypeId, long kpiId, int kpiTypeId, long measurementId, int? stuiId, short? stuiTypeId, int? assetSubTypeId, int? portSubTypeId, int? systemSubTypeId, int filterId)
        {
            ToMeasurementInstanceId = measurementInstanceId;
            StartOn = startOn;
            EndOn = endOn;
            Operation = operation;
            DagContextPointId = dagId;
            CorporateContextPointId = corporateAccountId;
            SiteContextPointId = siteId;
            DataSource = dataSource;
            DataSourceSubType = dataSourceSubType;
            PortContextPointId = portId;
            SystemContextPointId = systemId;
            AssetContextPointId = assetId;
            DataSourceContextPointId = dataSourceContextPointId;
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            KpiId = kpiId;
            // A plain enum cast does not check that the number is a defined KpiType member, so any
            // int is stored as given.
            KpiTypeId = (Base.Aggregation.KpiType)kpiTypeId;
            MeasurementId = measurementId;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
            AssetSubTypeId = assetSubTypeId;
            PortSubTypeId = portSubTypeId;
            SystemSubTypeId = systemSubTypeId;
            // FilterId is cast the same way, and the constructor never sets
            // AggregationFilterCondition, which keeps its default until assigned.
            FilterId = (Base.WaterServices.Omni.AggregationFilter)filterId;
        }

        public long ContextPointId { get; set; }
        public long ContextPointTypeId { get; set; }
        public long ToMeasurementInstanceId { get; set; }
        public DateTime StartOn { get; set; }
        public DateTime EndOn { get; set; }
        public long DataSourceContextPointId { get; set; }
        public short Operation { get; set; }
        public long CorporateContextPointId { get; set; }
        public long DagContextPointId { get; set; }
        public long? PortContextPointId { get; set; }
        public long SystemContextPointId { get; set; }
        public long? AssetContextPointId { get; set; }
        public long SiteContextPointId { get; set; }
        public long DataSource { get; set; }
        /// <summary>
        /// Nullable here, but the constructor always gives it a value because its dataSourceSubType
        /// parameter is a plain long.
        /// </summary>
        public long? DataSourceSubType { get; set; }
        public long KpiId { get; set; }
        public Base.Aggregation.KpiType KpiTypeId { get; set; }
        public long MeasurementId { get; set; }
        public int? StuiId { get; set; }
        public short? StuiTypeId { get; set; }
        public int? AssetSubTypeId { get; set; }
        public int? PortSubTypeId { get; set; }
        public int? SystemSubTypeId { get; set; }
        public Base.WaterServices.Omni.AggregationFilter FilterId { get; set; }
        public Base.WaterServices.Omni.AggregationFilterCondition AggregationFilterCondition { get; set; }
    }
}
