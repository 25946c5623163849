/*
 * Runs the calculation of a Diagram of unit models on background tasks. The public overloads build
 * or take a Diagram and start a task that runs the private Solve. That method initializes the
 * diagram, picks a tear solver, and solves uncontrolled inlets once up front. It then repeats
 * solver passes until the calculated delta meets the tolerance, cancellation is requested or the
 * iteration limit is hit. Exceptions from solving are stored on the diagram instead of thrown, and
 * once the try block has been entered every unit operation gets PostSolveProcess with the final
 * solved flag.
 */
using Bratero.Modeling.Diagnostics.Logging;
using Bratero.Modeling.Graph;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Solvers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Calculation engine used to process a <see cref="Diagram"/> of <see cref="UnitModel"/> objects.
    /// </summary>
    public static class Solver
    {
        private const string Logger = "Solver";

        /// <summary>
        /// The Diagram is built inside the task, so a failure in its constructor faults the
        /// returned task rather than the caller's thread.
        /// </summary>
        public static Task<Diagram> Solve(IEnumerable<UnitModel> unitOps, Connectors connectors, Option option,
                                          CancellationTokenSource cancelToken)
        {
            return Task.Factory.StartNew(() =>
                {
                    var diagram = new Diagram(unitOps, connectors, option);
                    Solve(diagram, cancelToken.Token);

                    return diagram;
                }, cancelToken.Token);
        }

        public static Task Solve(Diagram diagram, CancellationTokenSource cancelToken)
        {
            // Passing the token to StartNew means a token already canceled before the task starts
            // keeps the body from running at all.
            return Task.Factory.StartNew(() => Solve(diagram, cancelToken.Token), cancelToken.Token);
        }

        /// <summary>
        /// The loop starts one task per diagram immediately, all sharing one token, and returns
        /// them unawaited; the caller decides whether to wait.
        /// </summary>
        public static IEnumerable<Task> Solve(CancellationTokenSource cancelToken, params Diagram[] diagrams)
        {
            var tasks = new List<Task>();
            foreach (var diagram in diagrams)
            {
                tasks.Add(Task.Factory.StartNew(() => Solve(diagram, cancelToken.Token), cancelToken.Token));
            }

            return tasks;
        }
        #region Private methods

        private static void Solve(Diagram diagram, CancellationToken cancelToken)
        {
            Log.Write(Level.Information, Logger, "{0}#### Starting to process diagram {1}", Environment.NewLine, diagram.Id);
            Log.TimeStudy(Level.Information, Logger, diagram, () =>
            {
                diagram.Initialize();
                Log.Write(Level.Information, Logger, "{0}", diagram);

                // Stop if cancellation was requested during initialization.
                if (cancelToken.IsCancellationRequested)
                {
                    diagram.IsCanceled = true;
                    return;
                }

                // Solve the diagram.
                var solver = TearSolverFactory(diagram);
                var isContinued = true;
                try
                {
                    diagram.IsSolving = true;

                    // Inlets with a control loop are left out because their output depends on a
                    // control stream solved later, so they must stay in the iteration.
                    var inlets = diagram.UnitOperations.Where(
                        u => u is InletModel && u.ControlLoop == null).ToList();
                    if (inlets.Any())
                    {
                        // Solve Inlets
                        TearSolver.SolveAsync(inlets.Select(i => i.Id), diagram, cancelToken);

                        if (cancelToken.IsCancellationRequested)
                        {
                            diagram.IsCanceled = true;
                            return;
                        }

                        // Removed from solving precedence
                        diagram.Precedence[0].RemoveAll(id => inlets.Any(i => i.Id == id));
                        if (!diagram.Precedence[0].Any())
                        {
                            diagram.Precedence.RemoveAt(0);
                        }
                    }

                    // Iterate until solved or maximum number of iterations has been satisfied.
                    do
                    {
                        if (cancelToken.IsCancellationRequested)
                        {
                            diagram.IsCanceled = true;
                            return;
                        }

                        solver.Solve(diagram, cancelToken);
                        // Uses <=, so a delta exactly equal to the tolerance counts as solved.
                        diagram.IsSolved = diagram.CalculatedDelta <= diagram.Option.Tolerance;
                        if (!diagram.IsSolved && cancelToken.IsCancellationRequested)
                        {
                            diagram.IsCanceled = true;
                            break;
                        }

                        // The do-while always runs at least one pass. If Attempts starts at 0 and
                        // MaxIterations is 3, the loop stops after the third pass when still
                        // unsolved.
                        diagram.Attempts++;
                        Log.Write(Level.Verbose, Logger, "{0}", diagram);

                        isContinued = !diagram.IsCanceled && !diagram.IsSolved &&
                                      diagram.Attempts < diagram.Option.MaxIterations;
                    }
                    while (isContinued);
                }
                catch (AggregateException aggEx)
                {
                    // Only the first inner exception of the aggregate is kept.
                    diagram.Exception = aggEx.InnerException;
                }
                catch (Exception ex)
                {
                    diagram.Exception = ex;
                }
                finally
                {
                    // The return statements inside the try still pass through this block, so
                    // canceled runs are also post-processed; the early return before the try skips
                    // it.
                    if (diagram.Exception != null)
                    {
                        Log.Write(Level.Verbose, Logger, "{0}", diagram);
                    }
                    diagram.IsSolving = false;
                    foreach (var unitOp in diagram.UnitOperations)
                    {
                        unitOp.PostSolveProcess(diagram.IsSolved);
                    }
                }
            });
        }

        /// <summary>
        /// Solves one unit directly on the calling thread and always reports it to PostSolveProcess
        /// as solved.
        /// </summary>
        public static void Solve(UnitModel unitOp, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            unitOp.Solve(targetStreamIds, inStreams);
            unitOp.PostSolveProcess(true);
        }

        private static TearSolver TearSolverFactory(Diagram diagram)
        {
            TearSolver solver = null;
            // An iterative tear solver is used only when there are torn connections or any control
            // loop; otherwise a single SimpleSolver pass is used.
            if (diagram.Connectors.ConnectionTears.Any() || diagram.UnitOperations.Any(u => u.ControlLoop != null))
            {
                var option = diagram.Option;
                switch (option.Type)
                {
                    // Broyden and NumericalBFGS both map to the same Broyden solver.
                    case SolverMethodType.Broyden:
                    case SolverMethodType.NumericalBFGS:
                        solver = new Broyden(diagram.Option);
                        break;
                    case SolverMethodType.DirectSubstitution:
                        solver = new DirectSubstitution(diagram.Option);
                        break;
                }
            }
            else
            {
                solver = new SimpleSolver(diagram.Option);
            }

            return solver;
        }
        #endregion
    }
}
