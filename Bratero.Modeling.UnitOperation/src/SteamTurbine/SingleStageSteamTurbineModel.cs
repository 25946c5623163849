using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.SteamTurbine
{
    /// <summary>
    /// Single Stage Steam Turbine Unit Model
    /// </summary>
    public class SingleStageSteamTurbineModel : SteamTurbineBaseClass
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SingleStageSteamTurbineModel"/> class for deep cloning.
        /// </summary>
        /// <param name="original">The original.</param>
        public SingleStageSteamTurbineModel(UnitModel original) : base(original)
        {
            this.mParameters = (original as SingleStageSteamTurbineModel).mParameters;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleStageSteamTurbineModel"/> class.
        /// </summary>
        /// <param name="unitOpId">The unit op identifier.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="controlLoops">The control loops.</param>
        /// <param name="products">The products.</param>
        public SingleStageSteamTurbineModel(string unitOpId, SteamTurbineInputParameters parameters,
            IEnumerable<ControlLoop.BaseControlLoop> controlLoops = null, params Product[] products)
                : base(unitOpId, parameters, controlLoops, products)
        {
        }

        internal protected override UnitModel DeepClone()
        {
            return new SingleStageSteamTurbineModel(this);
        }

        /// <summary>
        /// Solves for a single stage steam turbine
        /// </summary>
        /// <param name="targetStreamIds">The target stream ids.</param>
        /// <param name="inStreams">The in streams.</param>
        internal protected override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            this.ClearOutput();

            this.ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

            // Only the first inlet stream is used; the clone becomes the exhaust stream.
            var turbineInletStream = inStreams.FirstOrDefault().DeepClone();
            var stageData = this.GetStageInput(1);
            var idealPowerProduced = SteamTurbineBaseClass.CalculateStageIdealPowerProduced(turbineInletStream, stageData);
            var messages = new List<Message>();
            // A nonzero stage efficiency takes precedence, and power is derived from it. A zero
            // efficiency instead means the power production input is given and the efficiency is
            // back-calculated from it.
            if (stageData.IsentropicEfficiency != Percentage.Zero)
            {
                this.Output.PowerProduction = idealPowerProduced * stageData.IsentropicEfficiency[0];
                this.Output.IsentropicEfficiency = stageData.IsentropicEfficiency;
            }
            else if (this.mParameters.PowerProduction > idealPowerProduced)
            {
                // A specified power above the isentropic limit would imply an efficiency above
                // 100%.
                throw new ArgumentOutOfRangeException(Resources.ErrorStrings.Error_PowerProducedInputGreaterThanIdealPower);
            }
            else
            {
                this.Output.PowerProduction = this.mParameters.PowerProduction;
                // For example, 800 kW specified against 1000 kW ideal gives 0.8.
                this.Output.IsentropicEfficiency = new Percentage(this.Output.PowerProduction / idealPowerProduced);
            }
            // The exhaust enthalpy is the inlet enthalpy less the specific work drawn.
            var feedExhaustEnthalpy = turbineInletStream.SpecificEnthalpy - (this.Output.PowerProduction / turbineInletStream.MassRate);
            var exhaustStream = turbineInletStream;
            var outputParameters = new Steam97(stageData.SteamOutletPressure, feedExhaustEnthalpy);
            exhaustStream.Initialize(outputParameters);
            var targetStream = targetStreamIds.ToList();
            // Only the first target id is used.
            exhaustStream.Id = targetStream[0];
            this.OutputStreams = new Stream[] { exhaustStream };
            this.Messages = messages;
        }
    }
}
