using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.FlashTank
{
    public struct FlashTankInputParameters
    {
        /// <summary>
        /// steam generation pressure
        /// </summary>
        public Pressure Pressure { get; set; }

        /// <summary>
        /// energy loss rate of the flash tank
        /// </summary>
        public Percentage EnergyLossRate { get; set; }

        /// <summary>
        /// the steam quality that the heat balance is sought to bring in the tank
        /// </summary>
        public Percentage SteamQuality { get; set; }
    }
}
