#region import

using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Base.Aggregation;

#endregion

namespace Bratero.IndustrialPlatform.Library.Entity.Aggregation
{
    /// <summary>
    /// Define mapping for Kpi traits
    /// </summary>
    /// <seealso cref="KpiValueEntity" />
    public class KpiEntity
    {
        /// <summary>
        /// Identifat for Kpi
        /// </summary>
        public long KpiId { get; set; }

        /// <summary>
        /// Identifier for Kpi Type
        /// </summary>
        public KpiType KpiTypeId { get; set; }

        /// <summary>
        /// Identifier for Measurement
        /// </summary>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Stui type id
        /// </summary>
        public short? StuiTypeId { get; set; }

        /// <summary>
        /// Primary key 
        /// </summary>
        public int? StuiId { get; set; }

        /// <summary>
        /// Gets or sets if site level kpi
        /// </summary>
        public bool? IsSiteLevelKpi { get; set; }

        /// <summary>
        /// Gets or sets the sub-service id
        /// </summary>
        public ContextPointCommonSubType? SubServiceId { get; set; }

        /// <summary>
        /// Gets or sets the data source Id for the KPI.
        /// Aggregated from TypeDataSource entity in kpi repository.
        /// </summary>
        /// <value>The data source.</value>
        public int? DataSource { get; set; }

        /// <summary>
        /// Gets or sets the source type which belongs to the measurement table to determine 
        /// whether the source type is from environment, device or system.
        /// </summary>
        /// <value>The type of the source.</value>
        public string SourceType { get; set; }

        /// <summary>
        /// Measurement foreign key to IT_DataDictionary table
        /// </summary>
        /// <value>The asset classficationId.</value>
        public int? AssetClassficationId { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement.
        /// </summary>
        /// <value>
        /// The name of the measurement.
        /// </value>
        public string MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the kpi display name
        /// </summary>
        /// <value>
        /// The kpi display name
        /// </value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the sort order of the record.
        /// </summary>
        /// <value>
        /// The sort order.
        /// </value>
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets the type of the STUI.
        /// </summary>
        /// <value>
        /// The type of the STUI.
        /// </value>
        public string StuiType { get; set; }

        /// <summary>
        /// Gets or sets the system sub type identifier.
        /// </summary>
        /// <value>
        /// The system sub type identifier.
        /// </value>
        public ContextPointCommonSubType? SystemSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the system Type identifier.
        /// </summary>
        /// <value>
        /// The system Type identifier.
        /// </value>
        public ContextPointType? SystemTypeId { get; set; }

        /// <summary>
        /// Gets or sets the asset sub type identifier.
        /// </summary>
        /// <value>
        /// The asset sub type identifier.
        /// </value>
        public ContextPointCommonSubType? AssetSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the port subtype identifier.
        /// </summary>
        /// <value>
        /// The port subtype identifier.
        /// </value>
        public int? PortSubTypeId { get; set; }

        /// <summary>
        /// Aggregation frequency.
        /// </summary>
        /// <value>
        /// Aggregation frequency.
        /// </value>
        public int AggregationFrequency { get; set; }

        /// <summary>
        /// Gets or sets If true, this KPI will identify in the aggregation process.
        /// </summary>
        /// <value>
        /// Aggregation.
        /// </value>
        public bool? IsIncludedInAggregation { get; set; }

        /// <summary>
        /// Initializes new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        public KpiEntity()
        {
        }

        /// <summary>
        /// Initializes new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        /// <param name="kpiTypeId">The kpi type id.</param>
        /// <param name="measurementId">The measurement id.</param>
        /// <param name="stuiTypeId">The stui type id.</param>
        /// <param name="stuiId">The stui id</param>
        /// <param name="dataSource">The data source</param>
        /// <param name="sourceType">The source type</param>
        /// <param name="assetClassficationId">The asset class ficationId</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="displayName">Kpi display name</param>
        /// <param name="order">Order for display</param>
        /// <param name="stuiType">Stui Type</param>
        public KpiEntity(long kpiId, KpiType kpiTypeId, long measurementId, short? stuiTypeId, short? stuiId, int? dataSource,
            string sourceType, int? assetClassficationId, string measurementName, string displayName, int order,string stuiType) : this(kpiId)
        {
            // Chains to the kpiId constructor first, so KpiId is set before the other fields;
            // every property this overload takes no parameter for keeps its default.
            KpiTypeId = kpiTypeId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            // stuiId arrives as short? here and widens to the int? property without loss, so a
            // null stays null.
            StuiId = stuiId;
            DataSource = dataSource;
            SourceType = sourceType;
            AssetClassficationId = assetClassficationId;
            MeasurementName = measurementName;
            DisplayName = displayName;
            Order = order;
            StuiType = stuiType;
        }

        /// <summary>
        /// Initializes new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        /// <param name="kpiTypeId">The kpi type id.</param>
        /// <param name="measurementId">The measurement id.</param>
        /// <param name="stuiTypeId">The stui type id.</param>
        /// <param name="stuiId">The stui id</param>
        /// <param name="displayName">Kpi display name</param>
        public KpiEntity(long kpiId, KpiType kpiTypeId, long measurementId, short? stuiTypeId, int? stuiId, string displayName) : this(kpiId)
        {
            // Only identity, type, measurement, STUI and display name are set; Order stays 0,
            // AggregationFrequency stays 0 and the nullable fields stay null.
            KpiTypeId = kpiTypeId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            DisplayName = displayName;
        }

        /// <summary>
        /// Initializes new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        /// <param name="kpiTypeId">The kpi type id.</param>
        /// <param name="measurementId">The measurement id.</param>
        /// <param name="stuiTypeId">The stui type id.</param>
        /// <param name="stuiId">The stui id</param>
        /// <param name="displayName">Kpi display name</param>
        /// <param name="assetSubTypeId">asset sub type id</param>
        /// <param name="systemSubTypeId">system sub type id</param>
        public KpiEntity(long kpiId, KpiType kpiTypeId, long measurementId, short? stuiTypeId, int? stuiId, string displayName,
            int? assetSubTypeId, int? systemSubTypeId) : this(kpiId)
        {
            KpiTypeId = kpiTypeId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            DisplayName = displayName;
            // Nullable casts keep a null id as a null sub type instead of failing; a non-null int
            // is cast as is, even when the enum declares no member with that value.
            AssetSubTypeId = (ContextPointCommonSubType?)assetSubTypeId;
            SystemSubTypeId = (ContextPointCommonSubType?)systemSubTypeId;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        public KpiEntity(long kpiId)
        {
            // Every overload that chains with this(kpiId) depends on this being the only place
            // KpiId is assigned for it; the overloads that do not chain must set it themselves or
            // leave it at 0.
            KpiId = kpiId;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        /// <param name="kpiTypeId">The kpi type identifier.</param>
        /// <param name="assetSubTypeId">The asset sub type identifier.</param>
        /// <param name="systemSubTypeId">The system sub type identifier.</param>
        /// <param name="sortOrder">The sort order.</param>
        /// <param name="systemTypeId">The system type identifier.</param>
        public KpiEntity(long kpiId, KpiType kpiTypeId, int assetSubTypeId, int systemSubTypeId , int sortOrder, int systemTypeId) : this(kpiId)
        {
            // Both sub types and the system type use non-nullable casts, so this overload always
            // produces non-null values; any int, including 0, becomes an enum value without a
            // range check.
            KpiTypeId = kpiTypeId;
            AssetSubTypeId = (ContextPointCommonSubType)assetSubTypeId;
            SystemSubTypeId = (ContextPointCommonSubType)systemSubTypeId;
            Order = sortOrder;
            SystemTypeId = (ContextPointType)systemTypeId;
        }

        /// <summary>
        /// Initializes the new instance of <see cref="KpiEntity"/>
        /// </summary>
        /// <param name="kpiId">Identifier for kpi.</param>
        /// <param name="kpiTypeId">Kpi type id</param>
        /// <param name="systemTypeId">System type id</param>
        /// <param name="systemSubTypeId">System sub type id</param>
        /// <param name="assetSubTypeId">Asset sub type id</param>
        /// <param name="sourceType">Source type id</param>
        /// <param name="dataSource">Data source id</param>
        /// <param name="assetClassficationId">Asset class ficationId</param>
        /// <param name="portSubTypeId">Port sub type id</param>
        /// <param name="measurementId">Measurement identifier.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="stuiTypeId">STUI type identifier</param>
        /// <param name="stuiId">STUI identifier</param>
        /// <param name="kpiDisplayName">Display name</param>
        public KpiEntity(long kpiId, int kpiTypeId, int systemTypeId, int systemSubTypeId, int assetSubTypeId, string sourceType , int? dataSource, int? assetClassficationId, int portSubTypeId, long measurementId, string measurementName, short? stuiTypeId, int? stuiId, string kpiDisplayName) : this(kpiId)
        {
            // The kpi type arrives as a raw int and is cast without validation, so a value outside
            // the KpiType members is stored as is.
            KpiTypeId = (KpiType)kpiTypeId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            DataSource = dataSource;
            SourceType = sourceType;
            AssetClassficationId = assetClassficationId;
            MeasurementName = measurementName;
            DisplayName = kpiDisplayName;
            // StuiTypeId is assigned a second time with the same value; the assignment above
            // already set it, so removing either line leaves the result unchanged.
            StuiTypeId = stuiTypeId;
            // portSubTypeId is a non-nullable int here, so PortSubTypeId is never null from this
            // overload; a 0 from the caller stays 0, not null.
            PortSubTypeId = portSubTypeId;
            SystemTypeId = (ContextPointType)systemTypeId;
            SystemSubTypeId = (ContextPointCommonSubType)systemSubTypeId;
            AssetSubTypeId = (ContextPointCommonSubType)assetSubTypeId;
        }

        /// <summary>
        /// Initializes new instance of <see cref="KpiEntity"/>
        /// </summary>
        /// <param name="kpiId">Kpi identifier.</param>
        /// <param name="assetSubTypeId">Asset sub type id</param>
        public KpiEntity(long kpiId , int assetSubTypeId)
        {
            // This overload does not chain to this(kpiId), so it assigns KpiId itself; KpiTypeId
            // keeps the default KpiType value and MeasurementId stays 0.
            KpiId = kpiId;
            AssetSubTypeId = (ContextPointCommonSubType)assetSubTypeId;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        /// <param name="displayName">Display name</param>
        /// <param name="measurementId">Measurement identifier.</param>
        /// <param name="stuiId">STUI identifier</param>
        /// <param name="stuiTypeId">STUI type identifier</param>
        /// <param name="systemSubTypeId">System sub type identifier.</param>
        /// <param name="assetSubTypeId">Asset sub type identifier.</param>
        /// <param name="portSubTypeId">Port sub type identifier.</param>
        /// <param name="dataSourceTypeId">Data source identifier.</param>
        public KpiEntity(
            string displayName,
            long measurementId,
            int? stuiId,
            short? stuiTypeId,
            int? systemSubTypeId,
            int? assetSubTypeId,
            int? portSubTypeId,
            int? dataSourceTypeId)
        {
            // KpiId is never assigned here and stays 0, so a record built this way identifies its
            // KPI only through measurement, STUI and sub type fields.
            this.DisplayName = displayName;
            this.MeasurementId = measurementId;
            this.StuiId = stuiId;
            this.StuiTypeId = stuiTypeId;
            // Null ids become null enum values; a non-null int is cast without a range check.
            this.SystemSubTypeId = (ContextPointCommonSubType?)systemSubTypeId;
            this.AssetSubTypeId = (ContextPointCommonSubType?)assetSubTypeId;
            this.PortSubTypeId = portSubTypeId;
            // The dataSourceTypeId parameter fills the DataSource property; the two names differ
            // while the value is the same.
            this.DataSource = dataSourceTypeId;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        /// <param name="displayName">Kpi display name</param>
        /// <param name="measurementId">Measurement identifier.</param>
        /// <param name="stuiId">Stui Identifier</param>
        /// <param name="stuiTypeId">Stui type identifier</param>
        /// <param name="systemSubTypeId">System sub type identifier.</param>
        /// <param name="assetSubTypeId">Asset sub type identifier.</param>
        /// <param name="portSubTypeId">Port sub type identifier.</param>
        /// <param name="dataSource"></param>
        /// <param name="order">
        /// The order.
        /// </param>
        /// <param name="isIncludedInAggregation">
        /// The Aggregation.
        /// </param>
        /// <param name="kpiTypeId"></param>
        /// <param name="aggregationFrequency"></param>
        public KpiEntity(
            string displayName,
            long measurementId,
            int? stuiId,
            short? stuiTypeId,
            int? systemSubTypeId,
            int? assetSubTypeId,
            int? portSubTypeId,
            int? dataSource,
            int order,
            bool? isIncludedInAggregation,
            int kpiTypeId,
            int aggregationFrequency)
        {
            // KpiId is left at 0 here as well; IsIncludedInAggregation copies the nullable flag,
            // so null remains distinct from false.
            this.DisplayName = displayName;
            this.MeasurementId = measurementId;
            this.StuiId = stuiId;
            this.StuiTypeId = stuiTypeId;
            this.SystemSubTypeId = (ContextPointCommonSubType?)systemSubTypeId;
            this.AssetSubTypeId = (ContextPointCommonSubType?)assetSubTypeId;
            this.PortSubTypeId = portSubTypeId;
            this.DataSource = dataSource;
            this.Order = order;
            this.IsIncludedInAggregation = isIncludedInAggregation;
            // The int kpi type is cast to KpiType without validation, as in the other int
            // overloads.
            this.KpiTypeId = (KpiType)kpiTypeId;
            this.AggregationFrequency = aggregationFrequency;
        }

        #region Dashboard

        /// <summary>
        /// Initializes a new instance of <see cref="KpiEntity"/> class
        /// </summary>
        public KpiEntity(long kpiId, string displayName, KpiType kpiTypeId, int assetSubTypeId, int systemSubTypeId,
            int sortOrder, int systemTypeId, int? assetClassificationId) : this(kpiId)
        {
            // Same as the (kpiId, kpiTypeId, subtypes, sortOrder, systemTypeId) overload, plus
            // DisplayName and the asset classification; the non-nullable casts always leave the
            // three type fields non-null.
            KpiTypeId = kpiTypeId;
            DisplayName = displayName;
            AssetSubTypeId = (ContextPointCommonSubType)assetSubTypeId;
            SystemSubTypeId = (ContextPointCommonSubType)systemSubTypeId;
            Order = sortOrder;
            SystemTypeId = (ContextPointType)systemTypeId;
            // The assetClassificationId parameter is stored in the AssetClassficationId property,
            // whose name is spelled differently.
            AssetClassficationId = assetClassificationId;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="KpiEntity"/> class.
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        /// <param name="displayName">Kpi display name</param>
        /// <param name="measurementId">Measurement identifier.</param>
        /// <param name="stuiId">Stui Identifier</param>
        /// <param name="stuiTypeId">Stui type identifier</param>
        /// <param name="systemSubTypeId">System sub type identifier.</param>
        /// <param name="assetSubTypeId">Asset sub type identifier.</param>
        /// <param name="portSubTypeId">Port sub type identifier.</param>
        /// <param name="dataSource"></param>
        /// <param name="order">
        /// The order.
        /// </param>
        /// <param name="isIncludedInAggregation">
        /// The Aggregation.
        /// </param>
        /// <param name="kpiTypeId"></param>
        /// <param name="aggregationFrequency"></param>
        public KpiEntity(long kpiId, string displayName, long measurementId, int? stuiId, short? stuiTypeId, int? systemSubTypeId, int? assetSubTypeId, int? portSubTypeId, int? dataSource, int order, bool? isIncludedInAggregation, int kpiTypeId, int aggregationFrequency)
        {
            // This overload does not chain to this(kpiId), so it sets KpiId directly before
            // copying the same fields as the overload without kpiId.
            KpiId = kpiId;
            this.DisplayName = displayName;
            this.MeasurementId = measurementId;
            this.StuiId = stuiId;
            this.StuiTypeId = stuiTypeId;
            this.SystemSubTypeId = (ContextPointCommonSubType?) systemSubTypeId;
            this.AssetSubTypeId = (ContextPointCommonSubType?) assetSubTypeId;
            this.PortSubTypeId = portSubTypeId;
            this.DataSource = dataSource;
            this.Order = order; 
            this.IsIncludedInAggregation = isIncludedInAggregation;
            this.KpiTypeId =(KpiType) kpiTypeId;
            this.AggregationFrequency = aggregationFrequency;
        }

        #endregion
    }
}
