using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.CoolingTower
{
    /// <summary>
    /// Basic water balance calculations for the cooling tower.
    /// </summary>
    public class CoolingTowerWaterBalance
    {
        /// <summary>
        /// Cycles of concentration, the ratio of blowdown to makeup conductivity or of makeup to
        /// blowdown flow. Example: 1000 over 250 gives 4.
        /// </summary>
        public double Cycles { get; private set; }
        public VolumeRate Makeup { get; private set; }
        public VolumeRate EvaporationFlow { get; private set; }
        public VolumeRate BlowdownFlow { get; private set; }

        /// <summary>
        /// Mass flow balance calculations.  Cycles are mass based.
        /// </summary>
        /// <param name="makeupFlow"></param>
        /// <param name="blowdownFlow"></param>
        public CoolingTowerWaterBalance(VolumeRate makeupFlow, VolumeRate blowdownFlow)
        {
            // Cycles come from the two flows; evaporation is makeup minus blowdown, and Makeup is
            // derived from evaporation and cycles again. Example: 10 and 2.5 give cycles 4,
            // evaporation 7.5, makeup 7.5*4/3 = 10.
            Cycles = CalcCycles(makeupFlow, blowdownFlow);
            BlowdownFlow = blowdownFlow;
            EvaporationFlow = CalcEvaporationFlow(makeupFlow, blowdownFlow);
            Makeup = CalcMakeupRate(EvaporationFlow, Cycles);
        }

        /// <summary>
        /// Mass balance calcs where makeup flow and conductivity are known.
        /// </summary>
        /// <param name="makeupFlow"></param>
        /// <param name="makeupConductivity"></param>
        /// <param name="blowdownConductivity"></param>
        public CoolingTowerWaterBalance(VolumeRate makeupFlow, ConductivityElectrolytic makeupConductivity, ConductivityElectrolytic blowdownConductivity)
        {
            // With known makeup, blowdown is makeup divided by cycles. Example: cycles 4 and
            // makeup 10 give blowdown 2.5 and evaporation 7.5.
            Cycles = CalcCycles(makeupConductivity, blowdownConductivity);
            BlowdownFlow = CalcBlowdownFlow(makeupFlow, Cycles);
            EvaporationFlow = CalcEvaporationFlow(makeupFlow, BlowdownFlow);
            Makeup = makeupFlow;
        }

        /// <summary>
        /// Mass Balance calculations for Conductivity Control or OSCK where
        /// evporation is calculated based on heat duties and native water cooling capacity.
        /// Returns flow rates are essentially volumes based on mass flow and density.
        /// </summary>
        /// <param name="recircRate"></param>
        /// <param name="supplyTemp"></param>
        /// <param name="returnTemp"></param>
        /// <param name="evapEfficiency"></param>
        /// <param name="makeupConductivity"></param>
        /// <param name="blowdownConductivity"></param>
        public CoolingTowerWaterBalance(VolumeRate recircRate, Temperature supplyTemp, Temperature returnTemp, double evapEfficiency, ConductivityElectrolytic makeupConductivity, ConductivityElectrolytic blowdownConductivity)
        {
            // Evaporation is found from the recirculation rate and the temperature rise, and
            // blowdown and makeup follow from it and the cycles.
            Cycles = CalcCycles(makeupConductivity, blowdownConductivity);
            EvaporationFlow = CalcEvaporationFlow(recircRate, supplyTemp, returnTemp, evapEfficiency);
            BlowdownFlow = CalcBlowdownRate(EvaporationFlow, Cycles);
            Makeup = CalcMakeupFlow(BlowdownFlow, Cycles);
        }

        /// <summary>
        /// Used by OSCK and CE (if needed) to calculate blowdown and makeup based on known evaporation flow.
        /// Also handles performance heat balance dT cases where they calculate evap using the cooling duty.
        /// Returns flow rates are essentially volumes based on mass flow and density.
        /// </summary>
        /// <param name="evaporationFlow"></param>
        /// <param name="cycles"></param>
        public CoolingTowerWaterBalance(VolumeRate evaporationFlow, double cycles)
        {
            Cycles = cycles;
            EvaporationFlow = evaporationFlow;
            BlowdownFlow = CalcBlowdownRate(EvaporationFlow, Cycles);
            Makeup = CalcMakeupFlow(BlowdownFlow, Cycles);
        }

        private double CalcCycles(ConductivityElectrolytic makeupConductivity, ConductivityElectrolytic blowdownConductivity)
        {
            // Zero makeup conductivity gives infinite cycles.
            return blowdownConductivity / makeupConductivity;
        }

        private double CalcCycles(VolumeRate makeupFlow, VolumeRate blowdownFlow)
        {
            // Zero blowdown flow gives infinite cycles.
            return makeupFlow / blowdownFlow;
        }

        private VolumeRate CalcEvaporationFlow(VolumeRate makeupFlow, VolumeRate blowdownFlow)
        {
            return makeupFlow - blowdownFlow;
        }

        private VolumeRate CalcBlowdownRate(VolumeRate evaporationRate, double cycles)
        {
            // Blowdown is evaporation divided by (cycles minus 1); cycles of 1 divide by zero and
            // cycles below 1 give negative blowdown. Example: 6 at cycles 4 gives 2.
            return evaporationRate / (cycles - 1.0);
        }

        private VolumeRate CalcMakeupRate(VolumeRate evaporationRate, double cycles)
        {
            // Same as blowdown times cycles. Example: evaporation 6 and cycles 4 give 8.
            return evaporationRate * cycles / (cycles - 1.0);
        }

        private VolumeRate CalcBlowdownFlow(VolumeRate makeupFlow, double cycles)
        {
            return makeupFlow / cycles;
        }

        private VolumeRate CalcMakeupFlow(VolumeRate blowdownFlow, double cycles)
        {
            // Makeup is blowdown times cycles, which equals evaporation plus blowdown. Example: 2
            // * 4 = 8 = 6 + 2.
            return blowdownFlow * cycles;
        }

        private VolumeRate CalcEvaporationFlow(VolumeRate recircRate, Temperature supplyTemp, Temperature returnTemp, double evaporationEfficiency)
        {
            // The range is return minus supply, so it is positive when the return water is warmer.
            TemperatureInterval dt = returnTemp - supplyTemp;
            return CoolingTowerModel.GetEvapRate(recircRate, dt, evaporationEfficiency);
        }
    }
}
