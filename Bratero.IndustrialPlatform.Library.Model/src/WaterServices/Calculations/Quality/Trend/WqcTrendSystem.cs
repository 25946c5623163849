namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System.Collections.Generic;

    /// <summary>
    /// WaterQualityCentral - Trend System.
    /// </summary>
    public class WqcTrendSystem
    {
        /// <summary>
        /// Gets or sets the SystemId.
        /// </summary>
        public long? SystemId { get; set; }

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
        /// Gets or sets the Wqc Trend Assets.
        /// </summary>
        public List<WqcTrendAsset> WqcTrendAssets { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendSystem"/>.
        /// </summary>
        public WqcTrendSystem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendSystem"/>.
        /// </summary>
        /// <param name="systemId">System unique identifier.</param>
        /// <param name="systemName">System name.</param>
        /// <param name="systemSubTypeId">System subtype identifier.</param>
        /// <param name="systemSubTypeName">System subtype name.</param>
        public WqcTrendSystem(long? systemId, string systemName, long? systemSubTypeId, string systemSubTypeName)
        {
            // Every field may be null. WqcTrendAssets is not initialised here or in the property,
            // so it is null until assigned.
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
        }
    }
}
