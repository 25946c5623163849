/*
 * Holds chiller condenser data as two records. CondensorDesign has the design cooling-water and
 * refrigerant conditions plus heat-transfer area, corrected LMTD and flow direction;
 * CondensorActual has only the measured flow and temperatures. Condensor pairs them, and its
 * parameterless constructor leaves both null until they are assigned.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Chiller
{
    public class Condensor
    {
        public CondensorDesign Design { get; set; }
        public CondensorActual Actual { get; set; }

        public Condensor()
        {}

        public Condensor(CondensorDesign design,
                         CondensorActual actual)
        {
            Design = design;
            Actual = actual;
        }
    }

    public class CondensorDesign
    {
        public VolumeRate CoolingWaterFlow { get; set; }
        public Temperature CoolingWaterIn { get; set; }
        public Temperature CoolingWaterOut { get; set; }
        public Temperature RefrigerantIn { get; set; }
        public Temperature RefrigerantOut { get; set; }
        public Area HeatTransferArea { get; set; }
        public TemperatureInterval CorrectedLMTD { get; set; }
        /// <summary>
        /// Counter-current unless set otherwise.
        /// </summary>
        public HeatExchanger.CoolingDirection CoolingFlowDirection { get; set; } = HeatExchanger.CoolingDirection.CounterCurrent;
    }

    public class CondensorActual
    {
        public VolumeRate CoolingWaterFlow { get; set; }
        public Temperature CoolingWaterIn { get; set; }
        public Temperature CoolingWaterOut { get; set; }
        public Temperature RefrigerantIn { get; set; }
        public Temperature RefrigerantOut { get; set; }
    }
}
