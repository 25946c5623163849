using Velrirel.Numerics.SI;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.UnitOperation.PRV
{
    public class PRVInputParameters
    {
        /// <summary>
        /// Pressure Reduction Valve Outlet Pressure - Control Parameter
        /// </summary>
        public Pressure SteamOutletPressure { get; set; }

        /// <summary>
        /// Energy Loss - Control Parameter
        /// </summary>
        public Percentage EnergyLoss { get; set; }
    }
}
