using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Entity.Measurements
{
    /// <summary>
    /// Links one display subunit to a unit usage, with the number of fractional digits to show
    /// values in.
    /// </summary>
    public class UnitUsageSubUnitEntity
    {
        /// <summary>
        /// Get or set the value for the unit usage subunit identifier
        /// </summary>
        public long UnitUsageSubUnitId { get; set; }

        /// <summary>
        /// Get or set the value for the unit usage identifier
        /// </summary>
        public int UnitUsageId { get; set; }

        /// <summary>
        ///  Get or set the value for the subunit 
        /// </summary>
        public string SubUnit { get; set; }

        /// <summary>
        /// Get or set the value for default sub unit type
        /// </summary>
        public DefaultSubUnitType DefaultSubUnitType { get; set; }

        /// <summary>
        ///  Get the value for the default sub unit type name
        /// </summary>
        public string DefaultSubUnitTypeName => DefaultSubUnitType.ToString();

        /// <summary>
        ///  Get or set the value for the fractional digits
        /// </summary>
        public int? FractionalDigits { get; set; }

        /// <summary>
        /// Get the default constructor
        /// </summary>
        public UnitUsageSubUnitEntity()
        {
        }

        /// <summary>
        /// Builds the record from stored column values, taking the default subunit type as a raw
        /// integer.
        /// </summary>
        public UnitUsageSubUnitEntity(long unitUsageSubUnitId, int unitUsageId, string subUnit, int defaultSubUnitTypeId, int? fractionalDigits)
        {
            UnitUsageSubUnitId = unitUsageSubUnitId;
            UnitUsageId = unitUsageId;
            SubUnit = subUnit;
            // The cast never checks the value, so an id with no matching enum member is kept as a
            // bare number and DefaultSubUnitTypeName then shows that number.
            DefaultSubUnitType = (DefaultSubUnitType)defaultSubUnitTypeId;
            FractionalDigits = fractionalDigits;
        }

    }
}
