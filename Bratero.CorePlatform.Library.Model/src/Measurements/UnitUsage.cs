namespace Bratero.CorePlatform.Library.Model.Measurements
{
    using System.Collections.Generic;
    using Bratero.CorePlatform.Library.Entity.Measurements;

    /// <summary>
    /// Unit usage for a measurement, with its display sub-units. The sub-unit list starts empty, so
    /// callers can add to it without a null check unless someone assigns null.
    /// </summary>
    public class UnitUsage : UnitUsageEntity
    {
        /// <summary>
        /// Gets or sets list of sub-units
        /// </summary>
        public List<UnitUsageSubUnit> UnitUsageSubUnits { get; set; } = new List<UnitUsageSubUnit>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitUsage"/> class.
        /// </summary>
        public UnitUsage()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitUsage"/> class.
        /// </summary>
        /// <param name="unitUsageId">Unit Usage ID</param>
        /// <param name="application">Deprecated</param>
        /// <param name="usage">Deprecated</param>
        /// <param name="measurementId">Measurement ID</param>
        /// <param name="unit">Unit</param>
        /// <param name="significantDisplayDigits">Significant Digits</param>
        public UnitUsage(int unitUsageId, string application, string usage, long measurementId, string unit, int? significantDisplayDigits) : base(unitUsageId, application, usage, measurementId, unit, significantDisplayDigits)
        {
        }
    }
}
