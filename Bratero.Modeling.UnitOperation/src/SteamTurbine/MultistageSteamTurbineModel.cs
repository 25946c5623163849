/*
 * Expands one inlet steam stream through NumberOfStages stages in order. Each stage takes the base
 * class's ideal power and scales it by that stage's isentropic efficiency. That power is removed
 * from the stream's enthalpy to set its state at the stage outlet pressure. After every stage but
 * the last, part of the outlet is split off as a product and the rest feeds the next stage. The
 * last stage's outlet is the final product.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.SteamTurbine
{
    public class MultistageSteamTurbineModel : SteamTurbineBaseClass
    {
        public MultistageSteamTurbineModel(UnitModel original) : base(original)
        {
            this.mParameters = (original as MultistageSteamTurbineModel).mParameters;
        }

        public MultistageSteamTurbineModel(string unitOpId, SteamTurbineInputParameters parameters,
            IEnumerable<ControlLoop.BaseControlLoop> controlLoops = null, params Product[] products)
                : base(unitOpId, parameters, controlLoops, products)
        {
        }

        internal protected override UnitModel DeepClone()
        {
            return new MultistageSteamTurbineModel(this);
        }

        /// <summary>
        /// Solves for the multistage condensing steam turbine
        /// </summary>
        /// <param name="targetStreamIds">The target stream ids.</param>
        /// <param name="inStreams">The in streams.</param>
        internal protected override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            this.ClearOutput();

            this.ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            var streamToBeExpanded = inStreams.FirstOrDefault().DeepClone();
            var messages = new List<Message>();
            Power powerProduced = Power.Zero;
            var outputStream = new List<Stream>();
            // A separate feed copy keeps streamToBeExpanded at the original inlet mass rate, which
            // the extraction fractions and the loss percentage both use.
            Stream feedStream = streamToBeExpanded.DeepClone();
            var streamIDs = targetStreamIds.ToList();

            // Stages are numbered from 1 because GetStageInput subtracts one. With NumberOfStages
            // of zero no streams are produced and power stays zero.
            for (int i = 1; i <= this.mParameters.NumberOfStages; i++)
            {
                var stageData = this.GetStageInput(i);
                var idealPowerProduced = SteamTurbineBaseClass.CalculateStageIdealPowerProduced(feedStream, stageData);
                var powerProducedInStage = idealPowerProduced * stageData.IsentropicEfficiency[0];
                // Specific enthalpy drop is stage power over mass rate: 500 kW at 2 kg/s lowers
                // enthalpy by 250 kJ/kg.
                var stageOutletEnthalpy = feedStream.SpecificEnthalpy - (powerProducedInStage / feedStream.MassRate);
                var stageOutletStream = feedStream.DeepClone();
                var stageOutletProps = new Steam97(stageData.SteamOutletPressure, stageOutletEnthalpy);
                stageOutletStream.Initialize(stageOutletProps);
                powerProduced = powerProduced + powerProducedInStage;
                if (i != this.mParameters.NumberOfStages)
                {
                    // The extracted fraction is given relative to the original inlet, so it is
                    // rescaled to the current feed. With an inlet of 10 kg/s, a feed of 8 kg/s and
                    // 0.2, this gives 0.25, which takes 2 kg/s.
                    var steamExtractionPercent = stageData.FractionOfInletStreamExtracted[0] * streamToBeExpanded.MassRate / feedStream.MassRate;
                    var streamProducts = UnitModel.Split(stageOutletStream, 1.0 - steamExtractionPercent, steamExtractionPercent);
                    // Split returns parts in the order of the fractions passed, so the first
                    // continues to the next stage and the last is the extraction.
                    feedStream = streamProducts.FirstOrDefault();
                    var extractedSteam = streamProducts.LastOrDefault();
                    // Product ids are taken by stage order, so targetStreamIds needs at least
                    // NumberOfStages entries.
                    extractedSteam.Id = streamIDs[i - 1];
                    outputStream.Add(extractedSteam);
                }
                else
                {
                    stageOutletStream.Id = streamIDs[i - 1];
                    outputStream.Add(stageOutletStream);
                }
            }

            // For example, 1000 kW with 95% generator efficiency and 2% mechanical loss gives 1000
            // × 0.95 × 0.98 = 931 kW.
            this.Output.PowerProduction = powerProduced * this.mParameters.GeneratorEfficiency[0] * (1 - this.mParameters.MechanicalLoss[0]);
            var lostPower = powerProduced - this.Output.PowerProduction;
            this.Output.PercentOfInputEnergyLost = new Percentage(lostPower / streamToBeExpanded.HeatRate(), 0);

            this.OutputStreams = outputStream;
            this.Messages = messages;
        }
    }
}
