/*
 * Runs one pass of a tear-stream iteration over a flowsheet diagram: it builds guesses for the
 * torn connections, solves the unit operations group by group in precedence order, and then
 * measures how far the computed results are from the guesses and control targets. On the first
 * attempt the guesses come from inlet flows at standard conditions, and later attempts use the
 * subclass's GuessStream(Diagram). The unit operations in each precedence group run as parallel
 * tasks, and the group finishes before the next one starts. The deltas and their Euclidean norm
 * are stored on the diagram. Cancellation is checked between stages and sets diagram.IsCanceled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Velrirel.Numerics.SI;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.Graph;
using Bratero.Modeling.Streams;
using Velrirel.Steam;
using Bratero.Modeling.UnitOperation.Resources;

namespace Bratero.Modeling.UnitOperation.Solvers
{
    internal abstract class TearSolver
    {
        internal const string TRACE_CATEGORY = "Solver";

        public abstract string Name { get; }

        /// <summary>
        /// Used by CalculateGuess for every attempt after the first, so subclasses decide how the
        /// next guess set is derived from the diagram's current state.
        /// </summary>
        protected abstract IEnumerable<Streams.Stream> GuessStream(Diagram diagram);

        /// <summary>
        /// Initializes a new instance of the <see cref="TearSolver"/> class.
        /// </summary>
        public TearSolver(Option option)
        {
        }

        /// <summary>
        /// Calculates the delta.
        /// </summary>
        /// <param name="diagram">The diagram.</param>
        internal void CalculateDelta(Diagram diagram)
        {
            diagram.Deltas = GetDeltas(diagram);
            // The accumulator is reset because the norm is built with += and the diagram keeps the
            // value from the previous attempt.
            diagram.CalculatedDelta = 0;
            foreach (double delta in diagram.Deltas)
            {
                diagram.CalculatedDelta += Math.Pow(delta, 2);
            }

            // Gives the Euclidean norm of the deltas; for example, deltas of 3 and 4 give 5.
            diagram.CalculatedDelta = Math.Sqrt(diagram.CalculatedDelta);
        }

        /// <summary>
        /// Calculates the guess.
        /// </summary>
        /// <param name="diagram">The diagram.</param>
        /// <returns></returns>
        internal IEnumerable<Streams.Stream> CalculateGuess(Diagram diagram)
        {
            // With no attempts yet, there is no earlier result to improve, so the guess is seeded
            // from the diagram's inlet models.
            if (diagram.Attempts == 0)
            {
                var inlets = diagram.UnitOperations
                 .Where(u => u is InletModel)
                 .Cast<InletModel>();

                return GuessStream(inlets, diagram.Connectors);
            }
            else
            {
                return GuessStream(diagram);
            }
        }

        protected virtual IEnumerable<double> GetDeltas(Diagram diagram)
        {
            // Picks the computed output streams a convergence parameter refers to: the control
            // loop's target stream when the parameter has a loop, otherwise the stream with the
            // parameter's own Id.
            var calcStreams = diagram.UnitOperations
                .SelectMany(u => u.OutputStreams)
                .Where(
                   s => diagram.ConvergenceParameters.Any(
                        p => s.Id == (p.ControlLoop != null ? p.ControlLoop.TargetStreamId : p.Id)));

            // The guess set is passed first, so each delta is the guessed value minus the computed
            // value.
            return GetDeltas(diagram.Guess, calcStreams, diagram.ConvergenceParameters, diagram.Connectors);
        }

        /// <summary>
        /// Produces one delta per convergence parameter, in parameter order; First throws
        /// InvalidOperationException if a referenced stream is missing from either set.
        /// </summary>
        protected static IEnumerable<double> GetDeltas(
            IEnumerable<Streams.Stream> streams1,
            IEnumerable<Streams.Stream> streams2,
            IEnumerable<ConvergenceParameter> streamParameters,
            Connectors connectors,
            bool compareGuesses = false)
        {
            List<double> deltas = new List<double>();
            double streamParameterValue1 = double.NaN;
            double streamParameterValue2 = double.NaN;

            foreach (var streamParameter in streamParameters)
            {
                double conversionFactor = 1.0;

                // Without a control loop, the same named value is read from the matching stream in
                // both sets.
                if (streamParameter.ControlLoop == null)
                {
                    streamParameterValue1 = streams1.First(s => s.Id == streamParameter.Id).GetData(streamParameter.Name);
                    streamParameterValue2 = streams2.First(s => s.Id == streamParameter.Id).GetData(streamParameter.Name);
                }
                else
                {
                    string name = streamParameter.ControlLoop.TargetParameter;
                    string streamId = streamParameter.ControlLoop.TargetStreamId;

                    if (compareGuesses)
                    {
                        // When comparing two guess sets, the control parameter of the control
                        // stream is compared, and no unit conversion is applied.
                        name = streamParameter.ControlLoop.ControlParameter;
                        streamId = streamParameter.ControlLoop.ControlStreamId;
                        streamParameterValue1 = streams1.First(s => s.Id == streamId).GetData(name);
                    }
                    else
                    {
                        // Otherwise the fixed target value is compared with the computed target
                        // parameter and scaled; for example, target 50, computed 48 and factor 1
                        // give a delta of 2.
                        streamParameterValue1 = streamParameter.ControlLoop.TargetValue;
                        conversionFactor = streamParameter.ControlLoop.UnitConversionFactor;
                    }

                    streamParameterValue2 = streams2.First(s => s.Id == streamId).GetData(name);
                }

                double d = (streamParameterValue1 - streamParameterValue2) * conversionFactor;
                deltas.Add(d);
            }

            return deltas;
        }

        /// <summary>
        /// Builds one starting stream per tear connector at standard pressure, standard
        /// temperature, pH 7 and standard M-alkalinity.
        /// </summary>
        protected virtual IEnumerable<Streams.Stream> GuessStream(IEnumerable<InletModel> inlets, Connectors connectors)
        {
            List<Streams.Stream> guessStream = new List<Streams.Stream>();

            foreach (string streamId in connectors.ConnectionTears)
            {
                var stream = new Streams.Stream
                {
                    Id = streamId,
                    Pressure = Streams.Stream.STANDARD_PRESSURE,
                    Temperature = Streams.Stream.STANDARD_TEMPERATURE,
                    pH = 7.0
                };

                stream.Calculated.MAlkalinity = Streams.Stream.STANDARD_MALKALINITY;

                Connector tear = connectors.Find(conn => conn.Id == streamId);

                // Only inlets among the tear's ancestor nodes feed the estimate; for example,
                // upstream inlets of 10 and 20 give a mass rate of 15.
                var inletMassRates = inlets
                    .Where(i => tear.AncestorNodes.Contains(i.Id))
                    .Select(i => EvaluateInitialMassRate(i.StreamSpecs));

                stream.MassRate = inletMassRates.Mean();
                stream.Initialize(false);
                stream.SpeciateBypH(default(Temperature), false);
                guessStream.Add(stream);
            }

            return guessStream;
        }

        /// <summary>
        /// Start solving the diagram.
        /// </summary>
        /// <param name="diagram">Model containing connections and unit ops to be solved.</param>
        /// <param name="cancelToken">The cancelation token mechanism.</param>
        /// <returns></returns>
        protected internal virtual void Solve(Diagram diagram, CancellationToken cancelToken)
        {
            // The guess is computed before any unit operation runs, because SolveAsync feeds tear
            // inputs from diagram.Guess.
            diagram.Guess = CalculateGuess(diagram);

            if (cancelToken.IsCancellationRequested)
            {
                diagram.IsCanceled = true;
                return;
            }

            // Outputs are cleared only on repeat attempts, since the first attempt has no earlier
            // pass to discard.
            if (diagram.Attempts > 0)
            {
                diagram.ClearOutput();
            }

            foreach (IEnumerable<string> ids in diagram.Precedence)
            {
                if (cancelToken.IsCancellationRequested)
                {
                    diagram.IsCanceled = true;
                    return;
                }

                // SolveAsync blocks until its group finishes, so later groups see the outputs of
                // earlier ones.
                SolveAsync(ids, diagram, cancelToken);
            }

            // This query is lazy, so each First call below reads the unit operations' current
            // outputs.
            IEnumerable<Streams.Stream> allStreams = diagram.UnitOperations.SelectMany(u => u.OutputStreams);
            foreach (UnitModel unitOp in diagram.UnitOperations.Where(u => u.ControlLoop != null))
            {
                if (cancelToken.IsCancellationRequested)
                {
                    diagram.IsCanceled = true;
                    return;
                }

                Streams.Stream targetStream = allStreams.First(s => s.Id == unitOp.ControlLoop.TargetStreamId);

                // Liquid target streams that are not yet speciated are speciated by enthalpy, so
                // that GetDeltas reads complete data for control targets.
                if (targetStream.IsSpeciated == false && targetStream.VaporFraction == 0.0)
                {
                    targetStream.SpeciateByH(default(Temperature));
                }
            }

            CalculateDelta(diagram);
        }

        /// <summary>
        /// Despite its name, this starts one task per unit operation in the group and then blocks
        /// until all of them complete.
        /// </summary>
        internal static void SolveAsync(IEnumerable<string> unitOpIds, Diagram diagram, CancellationToken cancelToken)
        {
            List<Task> taskList = new List<Task>();

            try
            {
                foreach (UnitModel unitOp in diagram.UnitOperations.Where(u => unitOpIds.Contains(u.Id)))
                {
                    // The sources are the connectors that end at this unit operation, plus any
                    // connectors it lists as recycle streams.
                    var sourceStreamIds = diagram.Connectors.Where(c => c.TargetNode == unitOp.Id || (unitOp.RecycleStreamIds != null && unitOp.RecycleStreamIds.Contains(c.Id))).Select(c => c.Id).ToList();
                    var targetStreamIds = diagram.Connectors.Where(c => c.SourceNode == unitOp.Id).Select(c => c.Id).ToList();

                    // Compute input streams to unit op.
                    var inputStreams = diagram.UnitOperations
                        .Where(u => u.OutputStreams != null && u.Id != unitOp.Id)
                        .SelectMany(u => u.OutputStreams)
                        .Where(s => s != null && sourceStreamIds.Contains(s.Id) && !diagram.Connectors.ConnectionTears.Contains(s.Id))
                        .ToList();

                    // Tear connections are left out of the upstream outputs above and are supplied
                    // from the current guess instead, which breaks the cycle.
                    if (diagram.Connectors.ConnectionTears.Any(tearId => sourceStreamIds.Contains(tearId)))
                    {
                        inputStreams.AddRange(diagram.Guess.Where(guess => sourceStreamIds.Contains(guess.Id) && diagram.Connectors.ConnectionTears.Contains(guess.Id)));
                    }

                    // A controlled unit operation also receives the guessed control stream, which
                    // lets it act on the value being iterated.
                    if (unitOp.ControlLoop != null && diagram.Guess.Any(s => s.Id == unitOp.ControlLoop.ControlStreamId))
                    {
                        // Passes along the control stream guess to the unit op.
                        inputStreams.Add(diagram.Guess.First(s => s.Id == unitOp.ControlLoop.ControlStreamId));
                    }

                    // Solve unit op.
                    taskList.Add(Task.Factory.StartNew(() => unitOp.Solve(targetStreamIds, inputStreams)));

                    // On cancellation no further tasks are started, but the finally block still
                    // waits for the tasks already running.
                    if (cancelToken.IsCancellationRequested)
                    {
                        diagram.IsCanceled = true;
                        return;
                    }
                }
            }
            finally
            {
                // Wait for completion before exiting.
                Task.WaitAll(taskList.ToArray());
                taskList.Clear();
            }
        }

        /// <summary>
        /// A positive mass rate is used as given; otherwise a positive volume rate is converted
        /// using a Steam97 property evaluated at the stream's pressure and temperature.
        /// </summary>
        protected static MassRate EvaluateInitialMassRate(Streams.Stream stream)
        {
            if (stream.MassRate > MassRate.Zero)
            {
                return stream.MassRate;
            }
            else if (stream.VolumeRate > VolumeRate.Zero)
            {
                return stream.VolumeRate * (Density)new Steam97(stream.Pressure, stream.Temperature).SpecificVolume;
            }
            else
            {
                // Reached when neither the mass rate nor the volume rate is positive, so an inlet
                // needs at least one positive flow specification.
                throw new ArgumentException(ErrorStrings.MassRateOrVolumeRateRequired, "stream");
            }
        }
    }
}
