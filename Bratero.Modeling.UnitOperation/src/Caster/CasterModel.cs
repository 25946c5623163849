using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System.Collections.Generic;
using System.Linq;
namespace Bratero.Modeling.UnitOperation.Caster
{
    /// <summary>
    /// Calculate the specie concentrations,Heat loads of the outlet streams of Caster using Mass Balance using the inlet Streams.
    /// The Mass Balance is calculated with the following inputs 
    /// 1.Mould Cooling(Cooling Water from Primary Water Production), 
    /// 2. Machine Cooling(Make-up Water)
    /// 3.Spray Cooling(Cooling Water from Secondary Water Production),
    /// Cooling water going into the process should increase in temperature, going out the process will decrease in temperature reflecting heat transfer at the Caster Units.    
    /// </summary>
    public class CasterModel : UnitModel
    {
        /// <summary>
        /// Input Parameters
        /// </summary>
        protected CasterInputParameters mParameters;

        /// <summary>
        /// Output Parameters
        /// </summary>
        public CasterOutputParameters Output { get; set; }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="original"></param>
        public CasterModel(UnitModel original)
            : base(original)
        {
            mParameters = (original as CasterModel).mParameters;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="unitOpId">Model identifier</param>
        /// <param name="parameters">Model Input Parameters</param>
        /// <param name="controlLoops"></param>
        /// <param name="products"></param>
        public CasterModel(string unitOpId, CasterInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        /// <summary>
        /// Creates a copy of this model
        /// </summary>
        /// <returns></returns>
        protected internal override UnitModel DeepClone()
        {
            return new CasterModel(this);
        }

        /// <summary>
        /// Resets the Caster output parameters
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new CasterOutputParameters();
        }

        /// <summary>
        /// Solve method is responsible for invoking appropriate mass and energy balance and solver methods which takes the input streams 
        /// and calculate output streams 
        /// </summary>
        /// <param name="targetStreamIds"></param>
        /// <param name="inStreams"></param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // The three inlets are matched by id from the parameters, not by position, so their
            // order in inStreams does not matter; a missing id makes FirstOrDefault return null
            // and the DeepClone call fails.
            Stream inStream1 = inStreams.FirstOrDefault(st => st.Id == mParameters.MoldCoolingInStreamId).DeepClone();
            Stream inStream2 = inStreams.FirstOrDefault(st => st.Id == mParameters.MachineCoolingInStreamId).DeepClone();
            Stream inStream3 = inStreams.FirstOrDefault(st => st.Id == mParameters.SprayCoolingInStreamId).DeepClone();

            List<Message> messages = new List<Message>();

            Stream outStream1 = inStream1.DeepClone();
            Stream outStream2 = inStream2.DeepClone();
            Stream outStream3 = inStream3.DeepClone();

            // Evaporation scales with steel production, e.g. 200 t/h at 0.05 m3/t removes 10 m3/h
            // from the spray circuit only.
            VolumeRate waterLossInSpray = mParameters.SteelProduction * mParameters.EvaporationFromSlabPerTonOfSteel;
            MassRate tssAdditionToSpray = mParameters.SteelProduction * mParameters.TSSAdditionRateAsPercenageOfSteelProduction[0];
            MassRate fAdditionToSpray = mParameters.SteelProduction * mParameters.MoldPowderUsage * mParameters.EffectiveFluorideContentOfMoldPowder[0];

            // Leakage from the mold and machine cooling circuits ends up in the spray circuit, which also loses water by evaporation
            outStream1.VolumeRate = inStream1.VolumeRate - mParameters.MoldCoolingLeakageIntoSprayCircuit;
            outStream2.VolumeRate = inStream2.VolumeRate - mParameters.MachineCoolingLeakageIntoSprayCircuit;
            // Both leakages leave circuits 1 and 2 and enter circuit 3, so the total volume across
            // the three outlets drops only by the evaporation.
            outStream3.VolumeRate = inStream3.VolumeRate + mParameters.MachineCoolingLeakageIntoSprayCircuit + mParameters.MoldCoolingLeakageIntoSprayCircuit - waterLossInSpray;

            // Solids and fluoride picked up by the spray water
            outStream3.Nonconventional.TSS = new TotalSuspendedSolids((inStream3.Nonconventional.TSS * inStream3.MassRate + tssAdditionToSpray) / outStream3.MassRate, SpeciesSubunit.MassFraction);
            outStream3.Conventional.F = new Fluoride((inStream3.Conventional.F * inStream3.MassRate + fAdditionToSpray) / outStream3.MassRate, SpeciesSubunit.MassFraction);

            // Target ids are assigned by position: first mold, then machine, then spray, so
            // callers must pass them in that order.
            outStream1.Id = targetStreamIds.ElementAt(0);
            outStream2.Id = targetStreamIds.ElementAt(1);
            outStream3.Id = targetStreamIds.ElementAt(2);


            // Outlet states use each inlet's pressure with the configured outlet temperature; no
            // pressure drop across the circuits is modelled.
            Steam97 moldCoolingSteam97 = new Steam97(inStream1.Pressure, mParameters.MoldCoolingWaterOutletTemperature);
            Steam97 machineCoolingSteam97 = new Steam97(inStream2.Pressure, mParameters.MachineCoolingWaterOutletTemperature);
            Steam97 sprayCoolingSteam97 = new Steam97(inStream3.Pressure, mParameters.SparyCoolingWaterOutletTemperature);

            // Initialize all three output streams based on its future outlet pressure and temperature
            outStream1.Initialize(moldCoolingSteam97);
            outStream2.Initialize(machineCoolingSteam97);
            outStream3.Initialize(sprayCoolingSteam97);

            // Each heat load is inlet heat rate minus outlet heat rate, so it is negative when the
            // water leaves hotter than it entered.
            Output.MoldCoolingHeatLoad = CalculateHeatDuty(inStream1, outStream1);
            Output.MachineCoolingHeatLoad = CalculateHeatDuty(inStream2, outStream2);
            Output.SprayCoolingHeatLoad = CalculateHeatDuty(inStream3, outStream3);
            Output.TotalCasterHeatLoad = Output.MoldCoolingHeatLoad + Output.MachineCoolingHeatLoad + Output.SprayCoolingHeatLoad;

            OutputStreams = new[] { outStream1, outStream2, outStream3 };
            Messages = messages;
        }
  
        /// <summary>
        /// Calculate HeatDuty based on Inlet and Outlet Streams
        /// </summary>
        /// <param name="feedStream"></param>
        /// <param name="outStream"></param>
        /// <returns></returns>
        private Power CalculateHeatDuty(Stream feedStream, Stream outStream)
        {
            // Positive when the outlet carries less heat than the feed.
            return feedStream.HeatRate() - outStream.HeatRate();
        }
    }
}
