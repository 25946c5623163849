/*
 * Holds chiller evaporator data as two records. EvaporatorDesign has the design chilled-water and
 * refrigerant conditions plus heat-transfer area, corrected LMTD and flow direction;
 * EvaporatorActual has only the measured flow and temperatures. Evaporator pairs them, and its
 * parameterless constructor leaves both null. CleanlinessFactor can be set only from inside the
 * Evaporator class.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Chiller
{
    public class Evaporator
    {
        public EvaporatorDesign Design { get; set; }
        public EvaporatorActual Actual { get; set; }
        public double CleanlinessFactor { get; private set; }

        public Evaporator()
        {}

        public Evaporator(EvaporatorDesign design,
                          EvaporatorActual actual)
        {
            Design = design;
            Actual = actual;
        }
    }

    public class EvaporatorDesign
    {
        public VolumeRate ChilledWaterFlow { get; set; }
        public Temperature ChilledWaterIn { get; set; }
        public Temperature ChilledWaterOut { get; set; }
        public Temperature RefrigerantIn { get; set; }
        public Temperature RefrigerantOut { get; set; }
        public Area HeatTransferArea { get; set; }
        public TemperatureInterval CorrectedLMTD { get; set; }
        /// <summary>
        /// Counter-current unless set otherwise.
        /// </summary>
        public HeatExchanger.CoolingDirection CoolingFlowDirection { get; set; } = HeatExchanger.CoolingDirection.CounterCurrent;
    }

    public class EvaporatorActual
    {
        public VolumeRate ChilledWaterFlow { get; set; }
        public Temperature ChilledWaterIn { get; set; }
        public Temperature ChilledWaterOut { get; set; }
        public Temperature RefrigerantIn { get; set; }
        public Temperature RefrigerantOut { get; set; }
    }
}
