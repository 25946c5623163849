/*
 * Holds the chiller inputs. CalculationMode chooses which fields the solve reads: HeatAdded,
 * OutletTemperature, or the three chilled-water values.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ClosedLoopChiller
{
    public class ClosedLoopChillerParameters
    {
     
        public Temperature ChilledWaterInletTemperature
        {
            get; set;
        }
      
        public VolumeRate ChilledWaterFlowRate
        {
            get; set;
        }
      
        public Temperature ChilledWaterOutletTemperature
        {
            get; set;
        }
      
        public Power HeatAdded
        {
            get; set;
        }
      
        public Temperature OutletTemperature
        {
            get; set;
        }
        /// <summary>
        /// Defaults to HeatAdded, so a chiller with no mode set only needs HeatAdded filled in.
        /// </summary>
        public ClosedLoopChillerCalculationMode CalculationMode { get; set; } = ClosedLoopChillerCalculationMode.HeatAdded;
    }
}
