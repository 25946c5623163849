#region References
using Bratero.IndustrialPlatform.Library.Entity.Omni;
#endregion

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// Omni Measurement SubUnit
    /// </summary>
    public class OmniMsrSubUnit : OmniMsrSubUnitEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OmniMsrSubUnit"/> class.
        /// </summary>
        public OmniMsrSubUnit()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmniMsrSubUnit"/> class.
        /// </summary>
        /// <param name="unitUsageId">The unit usage identifier.</param>
        /// <param name="subUnit">The sub unit.</param>
        /// <param name="defaultSubUnitTypeId">The default sub unit type identifier.</param>
        /// <param name="fractionalDigits">The fractional digits.</param>
        public OmniMsrSubUnit(int unitUsageId, string subUnit, int defaultSubUnitTypeId, int fractionalDigits) : base(unitUsageId, subUnit, defaultSubUnitTypeId, fractionalDigits)
        {
        }
    }
}
