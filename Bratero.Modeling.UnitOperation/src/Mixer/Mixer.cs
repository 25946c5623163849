/*
 * Mixes one or more inlet streams into a single outlet stream at a set pressure, then folds in any
 * dosed products. MixerParameters carries the scenario id, outlet pressure and output stream id.
 * MixerModel.Solve reads them, clears the previous output, builds the mixed stream, names it with
 * the output id and stores it as the single entry of OutputStreams. The outlet pressure is the
 * only value a control loop can read or write, and both control parameter methods use megapascal,
 * so a loop that changes it alters the pressure the next Solve uses.
 */
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Bratero.Modeling.UnitOperation.Utilities;
using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Mixer
{
    public class MixerParameters
    {
        /// <summary>
        /// ID of the Scenario object
        /// </summary>
        public  string ScenarioID { get; private set; }
        public Pressure OutletPressure { get; set; }
        public string OutputStreamId { get; private set; }

        public MixerParameters(string scenarioID, double outletPressure, string outputStreamId)
        {
            ScenarioID = scenarioID;
            // The raw double goes through Pressure's single-argument constructor, whereas
            // SetControlParameterValue names megapascal explicitly.
            OutletPressure = new Pressure(outletPressure);
            OutputStreamId = outputStreamId;
        }
    }

    public class MixerModel : UnitModel
    {
        public MixerParameters Parameters { get; private set; }

        private MixerModel(MixerModel model) : base(model)
        {
        }

        [SolverConstructor(IsSolverConstructor = true)]
        public MixerModel(string unitOpID, MixerParameters parameters, 
                          IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpID, products)
        {
            Id = unitOpID;
            Parameters = parameters;
            ControlLoops = controlLoops;
        }

        protected internal override UnitModel DeepClone()
        {
            // The initializer replaces the 0 pressure at once, so the clone owns a separate
            // MixerParameters object, and a later SetControlParameterValue on the clone assigns
            // only the clone's OutletPressure.
            return new MixerModel(this)
            {
                Parameters = new MixerParameters(Parameters.ScenarioID, 0, Parameters.OutputStreamId)
                {
                    OutletPressure = Parameters.OutletPressure
                }
            };
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();

            Stream mixedStream;

            // The inlets are copied into a list once, so Count and First below do not enumerate
            // inStreams again.
            List<Stream> lstStream = new List<Stream>(inStreams);

            // A lone inlet with products attached is cloned as it is and skips validation and Mix.
            // Two or more inlets, or a lone inlet without products, go through validation and Mix
            // at the outlet pressure.
            if( lstStream.Count == 1 && Products.Any())
            {
                mixedStream = lstStream.First().DeepClone();                
            }
            else
            {
                ValidateSolveInputs(this, targetStreamIds, lstStream, new[] { Parameters.OutputStreamId }, 2);

                mixedStream = Mix(Parameters.OutletPressure, lstStream.ToArray());
            }
            // This runs on both paths and passes the mixed stream's own mass rate, so products are
            // added whichever way the stream was built.
            mixedStream = MixProducts(mixedStream, Products, ProductStreams, Parameters.OutputStreamId, Parameters.OutletPressure, mixedStream.MassRate);

            // The id is assigned after MixProducts, so the final stream carries the output id
            // whatever MixProducts returns.
            mixedStream.Id = Parameters.OutputStreamId;

            //for solving, we need outstream to be speciated
            if (ControlLoops != null && !mixedStream.IsSpeciated)
            {
                mixedStream.SpeciateByH(new Temperature());
            }

            var outStreams = new List<Stream>();
            outStreams.Add(mixedStream);
            OutputStreams = outStreams;
        }

        /// <summary>
        /// Only the OutletPressure name is accepted and any other throws NotSupportedException. The
        /// value is read in megapascal, the same unit the setter writes, so a read followed by a
        /// write keeps its scale.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            if (!parameterName.Equals(nameof(Parameters.OutletPressure)))
            {
                throw new System.NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }

            return Parameters.OutletPressure[Pressure.Subunit.megapascal];
        }

        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            if (!parameterName.Equals(nameof(Parameters.OutletPressure)))
            {
                throw new System.NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }

            Parameters.OutletPressure = new Pressure(value, Pressure.Subunit.megapascal);
        }
    }
}
