namespace Bratero.CorePlatform.Library.Model.Measurements
{
    using Bratero.CorePlatform.Library.Entity.Measurements;

    /// <summary>
    /// A display sub-unit of a unit usage. Symbol, IsBaseUnit and IsSelected are not set by any
    /// constructor and must be assigned separately; until then they are null, false and false.
    /// </summary>
    public class UnitUsageSubUnit : UnitUsageSubUnitEntity
    {
        /// <summary>
        /// Gets or sets sub-unit symbol
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the sub-unit is base unit or not
        /// </summary>
        public bool IsBaseUnit { get; set; }

        /// <summary>
        /// Gets or sets a value indicating wether the sub-unit is selected or not by the user
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitUsageSubUnit"/> class.
        /// </summary>
        public UnitUsageSubUnit()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitUsageSubUnit"/> class.
        /// </summary>
        /// <param name="unitUsageSubUnitId">Unit Usage Sub-unit ID</param>
        /// <param name="unitUsageId">Unit Usage ID</param>
        /// <param name="subUnit">Sub-unit</param>
        /// <param name="defaultSubUnitTypeId">Default sub-unit type ID</param>
        /// <param name="fractionalDigits">Number of fractional digits to display</param>
        public UnitUsageSubUnit(long unitUsageSubUnitId, int unitUsageId, string subUnit, int defaultSubUnitTypeId, int? fractionalDigits) : base(unitUsageSubUnitId, unitUsageId, subUnit, defaultSubUnitTypeId, fractionalDigits)
        {
        }
    }
}
