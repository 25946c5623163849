/*
 * Groups chiller results for the condenser and the evaporator side by side: a heat duty, an
 * overall heat-transfer coefficient and a cleanliness factor for each. The only constructor takes
 * all six values in condenser-then-evaporator order, so arguments of the same type must be kept in
 * that order. The public setters allow values to change later.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Chiller
{
    public class PerformanceMetrics
    {
        public Power CondensorHeatDuty { get; set; }
        public HeatTransferCoefficient CondensorUValue { get; set; }
        public double CondensorCleanlinessFactor { get; set; }
        public Power EvaporatorHeatDuty { get; set; }
        public HeatTransferCoefficient EvaporatorUValue { get; set; }
        public double EvaporatorCleanlinessFactor { get; set; }

        public PerformanceMetrics(Power condensorHeatDuty, 
                             HeatTransferCoefficient condensorUValue, 
                                             double condensorCleanlinessFactor,
                                              Power evaporatorHeatDuty,
                             HeatTransferCoefficient evaporatorUValue,
                                                     double evaporatorCleanlinessFactor)
        {
            CondensorHeatDuty = condensorHeatDuty;
            CondensorUValue = condensorUValue;
            CondensorCleanlinessFactor = condensorCleanlinessFactor;
            EvaporatorHeatDuty = evaporatorHeatDuty;
            EvaporatorUValue = evaporatorUValue;
            EvaporatorCleanlinessFactor = evaporatorCleanlinessFactor;
        }
    }
}
