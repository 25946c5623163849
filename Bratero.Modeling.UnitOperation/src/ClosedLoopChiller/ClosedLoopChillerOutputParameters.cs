/*
 * Holds the chiller results that Solve fills: heat added, outlet temperature and outlet enthalpy.
 * A new instance is made on each reset.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ClosedLoopChiller
{
    public class ClosedLoopChillerOutputParameters
    {
       
        public Power HeatAdded
        {
            get; set;
        }
      
        public Temperature OutletTemperature
        {
            get; set;
        }
      
        public SpecificEnthalpy OutletEnthalpy
        {
            get; set;
        }
    }
}
