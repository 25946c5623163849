using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.SteamTrap
{
    /// <summary>
    /// Steam trap model input parameters
    /// </summary>
    public class SteamTrapInputParameters
    {
        /// <summary>
        /// Liquid capture ratio
        /// </summary>
        public Percentage LiquidCaptureFraction { get; set; }

        /// <summary>
        /// Blow by ratio
        /// </summary>
        public Percentage BlowBy { get; set; }

        /// <summary>
        /// Dischaege pressure
        /// </summary>
        public Pressure CondensateDischargePressure { get; set; }
    }
}
