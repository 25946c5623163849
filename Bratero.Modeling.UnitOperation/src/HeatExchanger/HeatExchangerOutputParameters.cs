/*
 * Carries a heat exchanger's computed approach temperature, log-mean temperature difference and
 * actual heat duty.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.HeatExchanger
{
    public class HeatExchangerOutputParameters
    {
        public TemperatureInterval CounterFlowApproachTemperature { get; set;}

        public TemperatureInterval LMTD { get; set;}

        public Power ActualHeatDuty { get; set;}
    }
}
