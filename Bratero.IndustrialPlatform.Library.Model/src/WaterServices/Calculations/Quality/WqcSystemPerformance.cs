namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality
{
    using System.Collections.Generic;

    /// <summary>
    /// WaterQualityCentral - System performance.
    /// </summary>
    public class WqcSystemPerformance
    {
        /// <summary>
        /// Gets or sets the SystemId.
        /// </summary>
        public long SystemId { get; set; }

        /// <summary>
        /// Gets or sets the SystemName.
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the SystemSubTypeId.
        /// </summary>
        public long? SystemSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the SystemSubTypeName.
        /// </summary>
        public string SystemSubTypeName { get; set; }

        /// <summary>
        /// Gets or sets the OverallPerformancePct.
        /// </summary>
        public double? OverallPerformancePct { get; set; }

        /// <summary>
        /// Gets or sets the OverallPerformanceColor.
        /// </summary>
        public string OverallPerformanceColor { get; set; }

        /// <summary>
        /// Gets or sets the Wqc Assets.
        /// </summary>
        public List<WqcAsset> WqcAssets { get; set; } = [];

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSystemPerformance"/>.
        /// </summary>
        /// <param name="systemId">System unique identifier.</param>
        public WqcSystemPerformance(long systemId)
        {
            // Only the id is set; names and performance stay null. WqcAssets starts as an empty
            // list, so callers can add to it without a null check.
            SystemId = systemId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSystemPerformance"/>.
        /// </summary>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="systemName">System name.</param>
        /// <param name="systemSubTypeId">System subtype identifier.</param>
        /// <param name="systemSubTypeName">System subtype name.</param>
        /// <param name="overallPerformancePct">Overall performance pct.</param>
        /// <param name="overallPerformanceColor">Overall performance color.</param>
        public WqcSystemPerformance(long systemId, string systemName, long? systemSubTypeId, string systemSubTypeName, double? overallPerformancePct, string overallPerformanceColor)
        {
            // Sets every stored field but leaves WqcAssets as its initial empty list.
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            OverallPerformancePct = overallPerformancePct;
            OverallPerformanceColor = overallPerformanceColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSystemPerformance"/>.
        /// </summary>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="systemName">System name.</param>
        /// <param name="systemSubTypeId">System subtype identifier.</param>
        /// <param name="systemSubTypeName">System subtype name.</param>
        public WqcSystemPerformance(long systemId, string systemName, long? systemSubTypeId, string systemSubTypeName)
        {
            // Descriptive fields only; OverallPerformancePct and OverallPerformanceColor stay null
            // until assigned.
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSystemPerformance"/>.
        /// </summary>
        /// <param name="systemName">System name.</param>
        /// <param name="systemTypeId">System type identifier.</param>
        /// <param name="systemSubTypeId">System subtype identifier.</param>
        /// <param name="systemSubTypeName">System subtype name.</param>
        /// <param name="overallPerformancePct">Overall performance pct.</param>
        /// <param name="overallPerformanceColor">Overall performance color.</param>
        public WqcSystemPerformance(string systemName, long? systemTypeId, long? systemSubTypeId, string systemSubTypeName, double? overallPerformancePct, string overallPerformanceColor)
        {
            // No systemId is passed, so SystemId stays 0. systemTypeId has no matching property
            // and is not stored.
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            OverallPerformancePct = overallPerformancePct;
            OverallPerformanceColor = overallPerformanceColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSystemPerformance"/>.
        /// </summary>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="systemName">System name.</param>
        /// <param name="systemTypeId">System type identifier.</param>
        /// <param name="systemSubTypeId">System subtype identifier.</param>
        /// <param name="systemSubTypeName">System subtype name.</param>
        /// <param name="overallPerformancePct">Overall performance pct.</param>
        /// <param name="overallPerformanceColor">Overall performance color.</param>
        public WqcSystemPerformance(long systemId, string systemName, long? systemTypeId, long? systemSubTypeId, string systemSubTypeName, double? overallPerformancePct, string overallPerformanceColor)
        {
            // Same as the six-argument form with an id. The systemTypeId argument is not stored,
            // because the class has no property for it.
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            OverallPerformancePct = overallPerformancePct;
            OverallPerformanceColor = overallPerformanceColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcSystemPerformance"/>.
        /// </summary>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="overallPerformancePct">Overall performance pct.</param>
        /// <param name="overallPerformanceColor">Overall performance color.</param>
        public WqcSystemPerformance(long systemId, double? overallPerformancePct, string overallPerformanceColor)
        {
            // Sets only the id and performance. Names stay null and WqcAssets stays empty.
            SystemId = systemId;
            OverallPerformancePct = overallPerformancePct;
            OverallPerformanceColor = overallPerformanceColor;
        }
    }
}
