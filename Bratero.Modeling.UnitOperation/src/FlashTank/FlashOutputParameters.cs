using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.FlashTank
{
    public class FlashOutputParameters
    {
        /// <summary>
        /// Heat energy loss rate of the tank
        /// </summary>
        public Power EnergyLoss { get; set; }

        /// <summary>
        /// Saturation temperature corresponding to the operating pressure
        /// </summary>
        public Temperature SaturationTemperature { get; set; }

        /// <summary>
        /// Temperature of the vapor product
        /// </summary>
        public Temperature FlashTemperature { get; set; }
    }
}
