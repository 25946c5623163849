#region Imports

using Bratero.IndustrialPlatform.Library.Base.Aggregation;

#endregion

namespace Bratero.IndustrialPlatform.Library.Entity.Aggregation
{
    /// <summary>
    /// Entity, KPI numeric value.
    /// </summary>
    public class KpiValueEntity : KpiEntity
    {
        /// <summary>
        /// Gets or sets the precentage.
        /// </summary>
        /// <value>
        /// The precentage.
        /// </value>
        public double? Percentage { get; set; }

        /// <summary>
        /// Gets or sets the latest value.
        /// </summary>
        /// <value>
        /// The latest value.
        /// </value>
        public double? LatestValue { get; set; }

        /// <summary>
        /// Gets or sets the average value.
        /// </summary>
        /// <value>
        /// The average value.
        /// </value>
        public double? AverageValue { get; set; }

        /// <summary>
        /// Gets or sets the first value.
        /// </summary>
        /// <value>
        /// The first value.
        /// </value>
        public double? FirstValue { get; set; }

        /// <summary>
        /// Gets or sets the change in percentage.
        /// </summary>
        /// <value>
        /// The change in percentage.
        /// </value>
        public double? ChangeInPercentage { get; set; }

        /// <summary>
        /// Gets or sets the kpi unit.
        /// </summary>
        /// <value>
        /// The kpi unit
        /// </value>
        public string SubUnit { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is kpi selected from admin.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is kpi selected from admin; otherwise, <c>false</c>.
        /// </value>
        public bool IsKpiSelectedFromAdmin { get; set; }

        /// <summary>
        /// Measurement instance id
        /// </summary>
        public long? MeasurementInstanceId { get; set; }

        /// <summary>
        /// Initializes kpiValueEntity instance.
        /// </summary>
        public KpiValueEntity()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiValueEntity"/> class.
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        /// <param name="sortOrder">The sort order.</param>
        /// <param name="systemSubTypeId">The system sub type id.</param>
        /// <param name="systemTypeId">The system type id.</param>
        /// <param name="assetSubTypeId">The asset sub type id.</param>
        /// <param name="isKpiSelectedFromAdmin">if set to <c>true</c> [is kpi selected from admin].</param>
        /// <param name="kpiTypeId">The kpi type id.</param>
        public KpiValueEntity(
            long kpiId,
            int kpiTypeId,
            int sortOrder,
            int systemSubTypeId,
            int systemTypeId,
            int assetSubTypeId,
            bool isKpiSelectedFromAdmin) : base(kpiId, (KpiType) kpiTypeId, assetSubTypeId, systemSubTypeId, sortOrder, systemTypeId)
        {
            // The base call passes the arguments in the base constructor's order (asset, system
            // sub type, sort order, system type), which differs from this constructor's parameter
            // order; swapping them silently mixes up the ids.
            IsKpiSelectedFromAdmin = isKpiSelectedFromAdmin;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiValueEntity"/> class for dashboard
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        /// <param name="kpiDisplayName">Display name</param>
        /// <param name="measurementId">Measurement id</param>
        /// <param name="stuiId">STUI id</param>
        /// <param name="stuiTypeId">STUI type id</param>
        /// <param name="kpiTypeId">Kpi type id</param>
        /// <param name="performance">Performance value</param>
        /// <param name="average">Average value</param>
        /// <param name="firstValue">First value</param>
        /// <param name="latestValue">Latest value</param>
        /// <param name="changeInPercentage">Changes over period of time in percentage</param>
        public KpiValueEntity(long kpiId, string kpiDisplayName, long measurementId, int stuiId, short stuiTypeId, int kpiTypeId,
            double? performance, double? average, double? firstValue, double? latestValue, double? changeInPercentage) : base(kpiId, 
            (KpiType) kpiTypeId, measurementId, stuiTypeId, stuiId, kpiDisplayName)
        {
            // The fraction is scaled to a percentage, for example 0.875 becomes 87.5; a null
            // performance stays null through lifted arithmetic. The other values are stored
            // unscaled.
            this.Percentage = performance * 100;
            this.AverageValue = average;
            this.LatestValue = latestValue;
            // ChangeInPercentage is stored as given and not multiplied by 100, unlike Percentage.
            this.ChangeInPercentage = changeInPercentage;
            this.FirstValue = firstValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiValueEntity"/> class for system group dashboard
        /// </summary>
        /// <param name="kpiId">The kpi id.</param>
        /// <param name="kpiDisplayName">Display name</param>
        /// <param name="measurementId">Measurement id</param>
        /// <param name="stuiId">STUI id</param>
        /// <param name="stuiTypeId">STUI type id</param>
        /// <param name="kpiTypeId">Kpi type id</param>
        /// <param name="assetSubTypeId">Asset subType Id</param>
        /// <param name="systemSubTypeId">Asset subType Id</param>
        /// <param name="percentage"></param>
        public KpiValueEntity(
            long kpiId,
            string kpiDisplayName,
            long measurementId,
            int stuiId,
            short stuiTypeId,
            int kpiTypeId,
            int? assetSubTypeId,
            int? systemSubTypeId,
            double? percentage) : base(kpiId, (KpiType)kpiTypeId, measurementId, stuiTypeId, stuiId, kpiDisplayName, 
                assetSubTypeId,systemSubTypeId)
        {
            // As in the dashboard overload, the fraction is scaled by 100, for example 0.42
            // becomes 42, and null stays null.
            this.Percentage = percentage * 100;
        }
    }
}
