/*
 * Flat record pairing one measurement with its context ids: account, site, system, optional group
 * and asset, data source, DAG, context point and parent types, measurement and instance ids,
 * device and dates. Both constructors copy their arguments straight into the properties without
 * checks. They differ only in whether the data-source subtype is supplied. Every property keeps a
 * public setter, so values can still change after construction.
 */
namespace Bratero.CorePlatform.Library.Model.Calculations
{
    using System;
    using Newtonsoft.Json;
    using Bratero.CorePlatform.Library.Base.Graph;
    /// <summary>
    /// With no parameterless constructor, every instance must come through one of the two overloads
    /// below, and an object initializer can only follow such a call.
    /// </summary>
    public class CalcMeasureMap
    {
        public long CorporateAccountCpId { get; set; }
        public long SiteCpId { get; set; }
        public long SystemCpId { get; set; }
        /// <summary>
        /// Nullable, unlike the other context ids, so callers may pass null here and for AssetCpId.
        /// </summary>
        public long? GroupCpId { get; set; }
        public int SystemSubTypeId { get; set; }
        public long? AssetCpId { get; set; }
        /// <summary>
        /// Typed as the ContextPointCommonSubType enum rather than a plain int like the other
        /// subtype ids, so callers must pass an enum value.
        /// </summary>
        public ContextPointCommonSubType AssetCpSubTypeId { get; set; }
        public long DataSourceCpId { get; set; }
        public long DagId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public int ContextPointParentTypeId { get; set; }
        public int ContextPointParentSubTypeId { get; set; }
        public long ToMeasurementInstanceId { get; set; }
        public long MeasurementId { get; set; }
        public string IncomingInstance { get; set; }
        public int StuiId { get; set; }
        /// <summary>
        /// Declared short while StuiId is int, and the constructors take a short, so a caller
        /// holding an int must narrow it explicitly.
        /// </summary>
        public short StuiTypeId { get; set; }
        public int DataSourceTypeId { get; set; }
        public int DataSourceSubTypeId { get; set; }
        public string DeviceId { get; set; }
        /// <summary>
        /// Both dates are non-nullable and stored exactly as passed, with no time-zone or kind
        /// conversion.
        /// </summary>
        public DateTime MeasureDate { get; set; }
        public DateTime ReceivedDate { get; set; }

        /// <summary>
        /// This overload takes no data-source subtype and has 23 parameters, so DataSourceSubTypeId
        /// keeps the int default of 0.
        /// </summary>
        public CalcMeasureMap(
            long corporateAccountCpId,
            long siteCpId,
            long systemCpId,
            long? groupCpId,
            int systemSubTypeId,
            long? assetCpId,
            ContextPointCommonSubType assetCpSubTypeId,
            long dataSourceCpId,
            long dagId,
            long contextPointId,
            int contextPointTypeId,
            int contextPointSubTypeId,
            int contextPointParentTypeId,
            int contextPointParentSubTypeId,
            long toMeasurementInstanceId,
            long measurementId,
            string incomingInstance,
            int stuiId,
            short stuiTypeId,
            int dataSourceTypeId,
            string deviceId,
            DateTime measureDate,
            DateTime receivedDate)
        {
            // Assignments follow the parameter order one to one, and string arguments such as
            // incomingInstance and deviceId are stored even when null or empty.
            this.CorporateAccountCpId = corporateAccountCpId;
            this.SiteCpId = siteCpId;
            this.SystemCpId = systemCpId;
            this.GroupCpId = groupCpId;
            this.SystemSubTypeId = systemSubTypeId;
            this.AssetCpId = assetCpId;
            this.AssetCpSubTypeId = assetCpSubTypeId;
            this.DataSourceCpId = dataSourceCpId;
            this.DagId = dagId;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ContextPointParentTypeId = contextPointParentTypeId;
            this.ContextPointParentSubTypeId = contextPointParentSubTypeId;
            this.ToMeasurementInstanceId = toMeasurementInstanceId;
            this.MeasurementId = measurementId;
            this.IncomingInstance = incomingInstance;
            this.StuiId = stuiId;
            this.StuiTypeId = stuiTypeId;
            this.DataSourceTypeId = dataSourceTypeId;
            this.DeviceId = deviceId;
            this.MeasureDate = measureDate;
            this.ReceivedDate = receivedDate;
        }

        /// <summary>
        /// Same as the overload above plus dataSourceSubTypeId, placed after dataSourceTypeId. A
        /// positional call picks the overload by its count. With 24 arguments, the 21st is this int
        /// subtype. With 23, the 21st is the deviceId string.
        /// </summary>
        public CalcMeasureMap(
            long corporateAccountCpId,
            long siteCpId,
            long systemCpId,
            long? groupCpId,
            int systemSubTypeId,
            long? assetCpId,
            ContextPointCommonSubType assetCpSubTypeId,
            long dataSourceCpId,
            long dagId,
            long contextPointId,
            int contextPointTypeId,
            int contextPointSubTypeId,
            int contextPointParentTypeId,
            int contextPointParentSubTypeId,
            long toMeasurementInstanceId,
            long measurementId,
            string incomingInstance,
            int stuiId,
            short stuiTypeId,
            int dataSourceTypeId,
            int dataSourceSubTypeId,
            string deviceId,
            DateTime measureDate,
            DateTime receivedDate)
        {
            this.CorporateAccountCpId = corporateAccountCpId;
            this.SiteCpId = siteCpId;
            this.SystemCpId = systemCpId;
            this.GroupCpId = groupCpId;
            this.SystemSubTypeId = systemSubTypeId;
            this.AssetCpId = assetCpId;
            this.AssetCpSubTypeId = assetCpSubTypeId;
            this.DataSourceCpId = dataSourceCpId;
            this.DagId = dagId;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ContextPointParentTypeId = contextPointParentTypeId;
            this.ContextPointParentSubTypeId = contextPointParentSubTypeId;
            this.ToMeasurementInstanceId = toMeasurementInstanceId;
            this.MeasurementId = measurementId;
            this.IncomingInstance = incomingInstance;
            this.StuiId = stuiId;
            this.StuiTypeId = stuiTypeId;
            this.DataSourceTypeId = dataSourceTypeId;
            // This is the only assignment the first constructor lacks, so a property added to one
            // body must also be added to the other.
            this.DataSourceSubTypeId = dataSourceSubTypeId;
            this.DeviceId = deviceId;
            this.MeasureDate = measureDate;
            this.ReceivedDate = receivedDate;
        }
    }
}
