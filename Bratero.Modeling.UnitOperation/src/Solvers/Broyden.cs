/*
 * Speeds up convergence of a diagram by running Broyden's quasi-Newton method on top of direct
 * substitution. Solve runs plain direct substitution for the first dsSteps calls and keeps clones
 * of the last two results. On the next call it solves one clone per convergence parameter in
 * parallel, with that parameter nudged in GuessStream, and InitializeJacobian builds, inverts and
 * negates a finite-difference Jacobian from the results. Later guesses come from BroydenGuess,
 * which refreshes the matrix through UpdateJacobian. solveCounter, Diagrams and jacobian are
 * shared between these steps, and a failure in the Broyden phase triggers Reset and a restart, up
 * to maxRestarts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bratero.Modeling.Diagnostics.Logging;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Resources;

namespace Bratero.Modeling.UnitOperation.Solvers
{
    internal class Broyden : DirectSubstitution
    {
        #region Fields

        /// <summary>
        /// Relative perturbation for finite differences: a value of 50 is nudged by 0.05 to 50.05,
        /// while a value of 0 gives a zero step, which InitializeJacobian turns into a zero column.
        /// </summary>
        private const double ABSOLUTE_DELTA = 1E-3;

        /// <summary>
        /// Number of direct-substitution calls before Broyden takes over; Solve, GuessStream and
        /// TrackDiagrams compare it with solveCounter to pick the phase.
        /// </summary>
        private int dsSteps;
        private int maxRestarts;
        /// <summary>
        /// Counts failures caught in the Broyden phase across calls; restarts stop once it reaches
        /// maxRestarts.
        /// </summary>
        private int restartCounter;
        /// <summary>
        /// Completed Solve calls; cancellation returns skip the increment, and Reset moves it back
        /// to dsSteps - 2.
        /// </summary>
        private int solveCounter;
        /// <summary>
        /// Holds the negated inverse Jacobian once built; Matrix.Empty means it must be rebuilt
        /// from finite differences.
        /// </summary>
        private Matrix jacobian;

        #endregion

        #region Properties

        /// <summary>
        /// Snapshots that feed the Jacobian: first the last two direct-substitution results, then
        /// also one perturbed sub-diagram per parameter, and after each build or update only the
        /// most recent diagram.
        /// </summary>
        private List<Diagram> Diagrams { get; set; }

        public override string Name
        {
            get { return "Broyden"; }
        }

        #endregion

        #region Constructor

        public Broyden(Option option)
            : base(option)
        {
            // Never below 3, so option.Steps of 1 still gives 3 direct-substitution calls.
            dsSteps = Math.Max(option.Steps, 3);
            solveCounter = 0;
            maxRestarts = option.MaxRestart;
            Diagrams = new List<Diagram>();
        }

        #endregion

        #region Override Methods

        protected override IEnumerable<Stream> GuessStream(IEnumerable<InletModel> inlets, Graph.Connectors connectors)
        {
            return base.GuessStream(inlets, connectors);
        }

        protected override IEnumerable<Stream> GuessStream(Diagram diagram)
        {
            IEnumerable<Stream> guessStream = null;
            // Still in the direct-substitution phase while fewer than dsSteps solves have
            // completed.
            if (dsSteps - solveCounter > 0)
            {
                guessStream = base.GuessStream(diagram);
            }
            else if (diagram.EvaluatingParameter != ConvergenceParameter.Empty)
            {
                // Sub-diagrams created in Solve carry an EvaluatingParameter. Only that parameter
                // is perturbed, in place in the diagram's Guess, and for a control loop the
                // control stream and control parameter are used instead. RelativeDelta keeps the
                // step for the finite difference.
                var parameter = diagram.EvaluatingParameter;
                guessStream = diagram.Guess;
                var eStream = guessStream.First(s => s.Id == (parameter.ControlLoop != null ? parameter.ControlLoop.ControlStreamId : parameter.Id));
                var param = parameter.ControlLoop != null ? parameter.ControlLoop.ControlParameter : parameter.Name;
                var dataValue = eStream.GetData(param);
                diagram.RelativeDelta = dataValue * ABSOLUTE_DELTA;
                var newValue = dataValue + diagram.RelativeDelta;
                eStream.SetData(param, newValue);
            }
            else
            {
                // The main diagram in the Broyden phase takes the quasi-Newton step as its guess.
                guessStream = BroydenGuess(this, diagram);
            }
            return guessStream;
        }

        protected internal override void Solve(Diagram diagram, CancellationToken cancelToken)
        {
            // Returning here skips the solveCounter increment, so the next call stays in the same
            // phase.
            if (cancelToken.IsCancellationRequested)
            {
                diagram.IsCanceled = true;
                return;
            }

            if (dsSteps - solveCounter > 0)
            {
                base.Solve(diagram, cancelToken);
                TrackDiagrams(this, diagram);
            }
            else
            {
                Exception taskError = null;
                // This is the first Broyden call, or the first one after Reset. solveCounter has
                // not been incremented yet, so the perturbed clones solved below take the
                // perturbation branch of GuessStream.
                if (jacobian == Matrix.Empty)
                {
                    var tasks = new List<Task<Diagram>>();
                    try
                    {
                        var baseDiagram = Diagrams.First();

                        foreach (var parameter in baseDiagram.ConvergenceParameters)
                        {
                            if (cancelToken.IsCancellationRequested)
                            {
                                diagram.IsCanceled = true;
                                return;
                            }

                            tasks.Add(Task<Diagram>.Factory.StartNew(() =>
                            {
                                // Each task works on its own deep clone, so the sub-solves share
                                // no diagram state; only the attempt count is copied from the
                                // diagram being solved.
                                var subDiagram = baseDiagram.DeepClone();
                                subDiagram.Attempts = diagram.Attempts;
                                subDiagram.EvaluatingParameter = parameter;
                                base.Solve(subDiagram, cancelToken);

                                return subDiagram;
                            }, cancelToken));
                        }
                    }
                    finally
                    {
                        // All started tasks are awaited even after an early cancellation return,
                        // so the diagrams of those that completed are collected before leaving.
                        var taskArray = tasks.ToArray();
                        try
                        {
                            Task.WaitAll(taskArray);
                        }
                        catch (AggregateException ex)
                        {
                            // Only the first inner exception is kept; it is rethrown below so the
                            // restart logic handles it.
                            taskError = ex.InnerException ?? ex;
                        }
                        // Faulted or canceled tasks are left out, so Diagrams may hold fewer
                        // sub-diagrams than there are parameters.
                        Diagrams.AddRange(tasks.Where(t => t.Status == TaskStatus.RanToCompletion).Select(d => d.Result));
                        tasks.Clear();
                    }
                }

                try
                {
                    if (cancelToken.IsCancellationRequested)
                    {
                        diagram.IsCanceled = true;
                        return;
                    }
                    if (taskError != null)
                    {
                        // Thrown inside the try so the catch below counts it and restarts, like
                        // any other failure.
                        throw taskError;
                    }
                    // The real diagram is solved here; on this first pass its guess comes from
                    // BroydenGuess, which builds the Jacobian.
                    base.Solve(diagram, cancelToken);
                }
                catch (Exception ex)
                {
                    // With maxRestarts of 3, the first two failures restart and the third is
                    // rethrown; restartCounter is not cleared between calls.
                    restartCounter++;
                    Log.Write(Level.Error, Name, "Error Encountered: {0}", ex.Message);
                    if (restartCounter < maxRestarts)
                    {
                        // Reset sets solveCounter to dsSteps - 2. The recursive call then does one
                        // direct-substitution solve, tracks it and leaves the counter at dsSteps -
                        // 1. The increment below brings it to dsSteps, so the next call rebuilds
                        // the Jacobian from that single tracked diagram.
                        Reset(this, diagram);
                        Log.Write(Level.Error, Name, "***** Restarting broyden calculation *****");
                        Solve(diagram, cancelToken);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            solveCounter++;
        }

        #endregion

        #region Static Methods

        private static void TrackDiagrams(Broyden broyden, Diagram diagram, bool clone = true)
        {
            // True only for the last two direct-substitution calls: with dsSteps 3, calls at
            // solveCounter 1 and 2 are tracked and 0 is not. Cloning keeps later solves from
            // changing the stored snapshots.
            if (broyden.dsSteps - broyden.solveCounter <= 2)
            {
                broyden.Diagrams.Add(clone ? diagram.DeepClone() : diagram);
            }
        }

        private static IEnumerable<Stream> BroydenGuess(Broyden broyden, Diagram diagram)
        {
            // The first Broyden guess builds the Jacobian from the perturbed sub-diagrams, and
            // later ones update it with the latest step; either way Diagrams ends with one entry
            // whose Deltas drive the step.
            var guessStream = broyden.jacobian == Matrix.Empty ? InitializeJacobian(broyden) : UpdateJacobian(broyden, diagram);

            Log.Write(Level.Verbose, broyden.Name, "Final Jacobian {0}", broyden.jacobian);

            // Because the stored matrix is the negated inverse Jacobian, the product is the Newton
            // increment -J^-1 times the deltas. Entry i belongs to the i-th convergence parameter
            // of diagram, so both must be in the same order.
            var increments = (broyden.jacobian * broyden.Diagrams.Last().Deltas).ToList();
            Log.Write(Level.Verbose, broyden.Name, "Increment {0}", increments);
            for(var i = 0; i < increments.Count; i++)
            {
                var parameter = diagram.ConvergenceParameters.ElementAt(i);
                var tag = parameter.ControlLoop != null ? parameter.ControlLoop.ControlParameter : parameter.Name;
                var id = parameter.ControlLoop != null ? parameter.ControlLoop.ControlStreamId : parameter.Id;

                var sstream = guessStream.First(s => s.Id == id);
                var value = sstream.GetData(tag) + increments[i];

                // Negative values are rejected for every tag except "H"; for a control loop with a
                // product, the unit operation is adjusted before the throw.
                if (value < 0 && tag != "H")
                {
                    if (parameter.ControlLoop != null &&
                        !string.IsNullOrEmpty(parameter.ControlLoop.ControlProduct))
                    {
                        diagram.UnitOperations.First(u => u.Id == parameter.ControlLoop.ControlStreamId)
                            .AdjustDosage(parameter.ControlLoop.ControlProduct);
                        // Let broyden restart itself
                        throw new ArgumentOutOfRangeException(
                            "parameter", string.Format(ErrorStrings.ZeroOrNegativeProductValue, id, tag));
                    }
                    // Propagates to Solve, which counts it and either restarts or rethrows.
                    throw new ArgumentOutOfRangeException(string.Format(ErrorStrings.ZeroOrNegativeValue, tag));
                }
                // Writes into the cloned guess, not into the stored diagrams.
                sstream.SetData(tag, value);
            }

            return guessStream;
        }

        private static IEnumerable<Stream> InitializeJacobian(Broyden broyden)
        {
            Log.Write(Level.Verbose, broyden.Name, "Start Broyden Guesses");

            var baseDiagram = broyden.Diagrams.First();
            // Square matrix with one column per parameter, filled with as many rows as there are
            // parameters.
            var count = baseDiagram.ConvergenceParameters.Count();

            broyden.jacobian = new Matrix(count, count);

            Log.Write(Level.Verbose, broyden.Name, "Delta 0: {0}", baseDiagram.Deltas);

            var column = 0;
            foreach (var parameter in baseDiagram.ConvergenceParameters)
            {
                // Picks the sub-diagram that perturbed this parameter; First throws if that task
                // did not complete.
                var diagram = broyden.Diagrams.First(d => d.EvaluatingParameter == parameter);
                Log.Write(Level.Verbose, broyden.Name, "{0}\t {1},\tDelta: {2}",
                    string.Format("{0}-{1} Relative Delta:", parameter.ControlLoop == null ? parameter.Id : parameter.ControlLoop.ControlStreamId, parameter.ControlLoop == null ? parameter.Name : parameter.ControlLoop.ControlParameter).PadRight(40, ' '), diagram.RelativeDelta, diagram.Deltas);

                for (var row = 0; row < broyden.jacobian.Rows; row++)
                {
                    if (diagram.RelativeDelta == 0)
                    {
                        broyden.jacobian[row, column] = 0;
                    }
                    else
                    {
                        // Forward difference: deltas of 2.0 perturbed and 1.5 base, with a step of
                        // 0.05, give (2.0 - 1.5) / 0.05 = 10.
                        var delta = (diagram.Deltas.ElementAt(row) - baseDiagram.Deltas.ElementAt(row)) / diagram.RelativeDelta;
                        broyden.jacobian[row, column] = delta;
                    }
                }
                column++;
            }
            Log.Write(Level.Verbose, broyden.Name, "Jacobian before invert {0}", broyden.jacobian);
            // Inverting and negating lets BroydenGuess add jacobian * deltas directly as the
            // increment.
            broyden.jacobian = broyden.jacobian.Invert();
            Log.Write(Level.Verbose, broyden.Name, "Jacobian before scaling {0}", broyden.jacobian);
            broyden.jacobian *= -1;

            // Keeps only the base diagram, whose Deltas drive the first step and serve as the
            // previous point for the next update.
            broyden.Diagrams.RemoveRange(1, broyden.Diagrams.Count - 1);

            // Returns a clone so the step leaves the stored base diagram unchanged.
            return baseDiagram.Guess.DeepClone();
        }

        private static IEnumerable<Stream> UpdateJacobian(Broyden broyden, Diagram diagram)
        {
            // Snapshot of the previous iteration; its Guess and Deltas are compared with those of
            // the current diagram.
            var diagn = broyden.Diagrams.Last();

            Log.Write(Level.Verbose, broyden.Name, "N-1 {0}{2}N {1}", diagn.Guess, diagram.Guess, Environment.NewLine);

            var nDeltamatrix = new Matrix(diagram.Deltas);
            var nMin1Deltamatrix = new Matrix(diagn.Deltas);

            Log.Write(Level.Verbose, broyden.Name, "Delta - 1 {0}{3}Delta {1}{3}Previous Jacobian {2}", nMin1Deltamatrix, nDeltamatrix, broyden.jacobian, Environment.NewLine);

            // pk is the difference GetDeltas returns between the two guesses over the convergence
            // parameters, and yk below is the matching change in deltas.
            var currentDeltas = TearSolver.GetDeltas(diagram.Guess, diagn.Guess, diagram.ConvergenceParameters, diagram.Connectors, true);

            var pk = new Matrix(currentDeltas);
            Log.Write(Level.Verbose, broyden.Name, "pk {0}", pk);

            var yk = nDeltamatrix - nMin1Deltamatrix;
            Log.Write(Level.Verbose, broyden.Name, "yk{0}", yk);

            // Rank-one Broyden update of the inverse Jacobian, written for the stored negated
            // matrix B: alpha = B*yk, palpha = pk + B*yk, beta = pk^T*B, gamma = pk^T*B*yk (a 1x1
            // matrix), and B becomes B - palpha*beta/gamma.
            var alpha = broyden.jacobian * yk;
            Log.Write(Level.Verbose, broyden.Name, "alpha {0}", alpha);

            var palpha = pk + alpha;
            Log.Write(Level.Verbose, broyden.Name, "palpha {0}", palpha);

            var pkt = pk.Transpose();
            Log.Write(Level.Verbose, broyden.Name, "pkt {0}", pkt);

            var beta = pkt * broyden.jacobian;
            Log.Write(Level.Verbose, broyden.Name, "beta {0}", beta);

            var gamma = beta * yk;
            Log.Write(Level.Verbose, broyden.Name, "gamma {0}", gamma);

            var gammaValue = gamma[0, 0];

            // A non-finite or zero denominator throws, so Solve restarts with a rebuilt Jacobian.
            if (double.IsInfinity(gammaValue) || double.IsNaN(gammaValue))
            {
                throw new Exception(ErrorStrings.BroydenInvalidGamma);
            }
            if (gammaValue == 0)
            {
                throw new Exception(ErrorStrings.BroydenZeroGamma);
            }

            gammaValue = 1d / gammaValue;
            var temp = palpha * beta;
            Log.Write(Level.Verbose, broyden.Name, "temp before scaling {0}", temp);
            temp *= gammaValue;
            Log.Write(Level.Verbose, broyden.Name, "temp after scaling {0}", temp);

            broyden.jacobian -= temp;
            // Only the current diagram is kept, so BroydenGuess and the next update both use its
            // Deltas.
            broyden.Diagrams.Clear();
            broyden.Diagrams.Add(diagram.DeepClone());

            return diagram.Guess.DeepClone();
        }

        private static void Reset(Broyden broyden, Diagram diagram)
        {
            // Backs up to two calls before the Broyden phase, so one more direct-substitution
            // result is tracked before the Jacobian is rebuilt.
            broyden.solveCounter = broyden.dsSteps - 2;
            broyden.Diagrams.Clear();
            broyden.jacobian = Matrix.Empty;
        }

        #endregion 
    }
}
