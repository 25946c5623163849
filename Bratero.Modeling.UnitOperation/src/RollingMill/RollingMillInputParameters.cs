/*
 * Plain settings holder with no logic: four cooling circuits (reheat, roughing mill, finishing
 * mill, laminar cooling) each get an outlet temperature and an inlet stream id, three of them get
 * an evaporation volume per ton of steel, and a single steel production rate and solids addition
 * percentage complete the set.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.RollingMill
{
    public class RollingMillInputParameters
    {
        //info required to calculate makeup or blowdown
        public Temperature ReheatCoolingWaterOutletTemperature { get; set; }
        public Temperature RoughingMillCoolingWaterOutletTemperature { get; set; }
        public Temperature FinishingMillCoolingWaterOutletTemperature { get; set; }
        public Temperature LaminarCoolingWaterOutletTemperature { get; set; }

        // information required to calculate contaminations from rolling mill
        public MassRate RollingMillSteelProduction { get; set; }
        public SpecificVolume EvaporationFromRoughingMillPerTonOfSteel { get; set; }
        public SpecificVolume EvaporationFromFinishingMillPerTonOfSteel { get; set; }
        public SpecificVolume EvaporationFromLaminarCoolingPerTonOfSteel { get; set; }

        //Unit parameters
        public Percentage TSSAdditionRateAsPercenageOfSteelProduction { get; set; }

        //input stream ids
        public string ReheatCoolingInStreamId { get; set; }
        /// <summary>
        /// Each id pairs with the circuit of the same name above; the reheat circuit has a
        /// temperature and an id but no evaporation entry.
        /// </summary>
        public string RoughingMillCoolingInStreamId { get; set; }
        public string FinishingMillCoolingInStreamId { get; set; }
        public string LaminarCoolingInStreamId { get; set; }
    }
}
