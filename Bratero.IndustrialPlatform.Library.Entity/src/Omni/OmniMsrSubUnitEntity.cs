using Bratero.CorePlatform.Library.Base.Graph;
namespace Bratero.IndustrialPlatform.Library.Entity.Omni
{
    /// <summary>
    /// OmniMsrSubUnitEntity stores information about optional units.
    /// </summary>
    public class OmniMsrSubUnitEntity
    {
        /// <summary>
        /// Gets or sets UnitUsageId
        /// </summary>
        /// <value>
        /// UnitUsageId corresponds to each optional unit.
        /// </value>
        public int UnitUsageId { get; set; }

        /// <summary>
        /// Gets or sets SubUnit
        /// </summary>
        /// <value>
        /// SubUnit corresponds to unit of measurement.
        /// </value>
        public string SubUnit { get; set; }

        /// <summary>
        /// Gets or sets DefaultSubUnitType
        /// </summary>
        /// <value>
        /// DefaultSubUnitType corresponds to value the measurement
        /// changes into as it is saved in the database.
        /// </value>
        public DefaultSubUnitType DefaultSubUnitType { get; set; }

        /// <summary>
        /// Gets or sets FractionalDigits
        /// </summary>
        /// <value>
        /// FractionalDigits corresponds to number of digits that are displayed as a fraction in
        /// decimal.
        /// </value>
        public int? FractionalDigits { get; set; }

        /// <summary>
        /// Parameterless form leaves DefaultSubUnitType at its zero value and FractionalDigits
        /// null.
        /// </summary>
        public OmniMsrSubUnitEntity() { }

        /// <summary>
        /// OmniMsrSubUnitEntity constructor that initialize all the member variables of the class.
        /// </summary>
        /// <param name="unitUsageId"></param>
        /// <param name="subUnit"></param>
        /// <param name="defaultSubUnitTypeId"></param>
        /// <param name="fractionalDigits"></param>
        public OmniMsrSubUnitEntity(int unitUsageId, string subUnit, int defaultSubUnitTypeId, int fractionalDigits)
        {
            UnitUsageId = unitUsageId;
            SubUnit = subUnit;
            // The cast does not check the value, so an id that has no defined DefaultSubUnitType
            // member is stored as is rather than rejected.
            DefaultSubUnitType = (DefaultSubUnitType)defaultSubUnitTypeId;
            // This constructor always sets FractionalDigits to a value. Only the parameterless
            // form leaves it null.
            FractionalDigits = fractionalDigits;
        }
    }
}
