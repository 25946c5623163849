#region References
using Bratero.IndustrialPlatform.Library.Entity.Omni;
#endregion

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// Omni Measurement Usage
    /// </summary>
    public class OmniMsrUsage : OmniMsrUsageEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OmniMsrUsage"/> class.
        /// </summary>
        public OmniMsrUsage()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmniMsrUsage"/> class.
        /// </summary>
        /// <param name="unitUsageId">The unit usage identifier.</param>
        /// <param name="application">The application.</param>
        /// <param name="usage">The usage.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="unit">The unit.</param>
        /// <param name="significantDisplayDigits">The significant display digits.</param>
        public OmniMsrUsage(int unitUsageId, string application, string usage, long measurementId, string unit, int significantDisplayDigits) : base(unitUsageId, application, usage, measurementId, unit, significantDisplayDigits)
        {
        }
    }
}
