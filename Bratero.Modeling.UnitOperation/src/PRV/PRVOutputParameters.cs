using Velrirel.Numerics.SI;
using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.UnitOperation.PRV
{
    public class PRVOutputParameters
    {
        /// <summary>
        /// Energy Loss (Observed Parameter)
        /// </summary>
        public Power EnergyLoss { get; set; }
    }
}
