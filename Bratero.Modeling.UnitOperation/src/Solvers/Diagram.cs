/*
 * Holds a flowsheet's unit operations and connectors together with the state of solving them:
 * flags, attempt count, deltas, the current guess and the quantities to converge. Initialize
 * resets that state, computes precedence and tear connectors when they are missing, initializes
 * every unit in parallel, and then derives convergence parameters from the tears and any control
 * loops. Precedence and ConvergenceParameters are null until Initialize succeeds, and ClearOutput
 * and DeepClone both read them. DeepClone gives an independent copy of the units, connectors and
 * guess streams for a separate solve.
 */
using Bratero.Modeling.Graph;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace Bratero.Modeling.UnitOperation.Solvers
{
    public class Diagram
    {
        /// <summary>
        /// Names that may be converged on a tear, with every name in the exclude list removed.
        /// These lists are built once, when the type is first used.
        /// </summary>
        private static List<string> NONCONVENTIONAL_CONVERGENCE = (from p in StaticData.ConvergenceNonconventional where !StaticData.ConvergenceExclude.Contains(p) select p).ToList();
        private static List<string> CONVENTIONAL_CONVERGENCE = (from p in StaticData.ConvergenceConventional where !StaticData.ConvergenceExclude.Contains(p) select p).ToList();
        private static List<string> STREAM_CONVERGENCE = (from p in StaticData.ConvergenceStream where !StaticData.ConvergenceExclude.Contains(p) select p).ToList();
        private static Species.SpeciesSubunit speciesUnit;
        public Guid Id
        {
            get;
            private set;
        }

        //
        // Summary:
        //     Gets the unit operations
        public IEnumerable<UnitModel> UnitOperations
        {
            get;
            private set;
        }

        //
        // Summary:
        //     Gets the connectors
        public Connectors Connectors
        {
            get;
            private set;
        }

        //
        // Summary:
        //     Gets a value indicating whether is solved
        public bool IsSolved
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets a value indicating whether is solving
        public bool IsSolving
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets the exception
        public Exception Exception
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets a value indicating whether is canceled
        public bool IsCanceled
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets the attempts during convergence calculation
        public int Attempts
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets the calculated delta during convergence calculation
        public double CalculatedDelta
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets the option used for convergence calculation
        public Option Option
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets the graph connectivity precedence
        internal List<List<string>> Precedence
        {
            get;
            set;
        }

        //
        // Summary:
        //     Gets the convergence parameters
        public IEnumerable<ConvergenceParameter> ConvergenceParameters
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets the evaluating convergence parameter
        public ConvergenceParameter EvaluatingParameter
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets the last guess
        public IEnumerable<Stream> Guess
        {
            get;
            internal set;
        }

        //
        // Summary:
        //     Gets the calculated delta during convergence calculation
        internal IEnumerable<double> Deltas
        {
            get;
            set;
        }

        //
        // Summary:
        //     Gets the relative delta in the attemps during convergence calculation
        internal double RelativeDelta
        {
            get;
            set;
        }

        /// <summary>
        /// Used only by DeepClone, which fills every property through its object initializer.
        /// </summary>
        private Diagram()
        {
        }

        public Diagram(IEnumerable<UnitModel> unitOps, Connectors connectors, Option option)
        {
            Id = Guid.NewGuid();
            UnitOperations = unitOps;
            Connectors = connectors;
            Option = option;
            Attempts = 0;
            // Starts at NaN, the same value Reset restores.
            CalculatedDelta = double.NaN;
        }


        internal void ClearOutput()
        {
            // Only units whose Id appears in some precedence group are cleared. Precedence must
            // already be set by Initialize, or Any throws on the null source.
            foreach (UnitModel item in UnitOperations.Where((UnitModel u) => Precedence.Any((List<string> g) => g.Contains(u.Id))))
            {
                item.ClearOutput();
            }
        }

        /// <summary>
        /// Precedence is copied only at the outer list, so its inner groups stay shared.
        /// Convergence parameters are copied as values that share their ControlLoop references, and
        /// the exception copy is a plain Exception keeping only the message and inner exception.
        /// Precedence, ConvergenceParameters, Guess and Deltas must be non-null here, since ToList
        /// and Select throw on a null source.
        /// </summary>
        public Diagram DeepClone()
        {
            return new Diagram
            {
                Id=Id,
                UnitOperations = UnitOperations.Select((UnitModel u) => u.DeepClone()).ToList(),
                Connectors = Connectors.DeepClone(),
                IsSolved = IsSolved,
                IsSolving = IsSolving,
                Exception = ((Exception == null) ? null : new Exception(Exception.Message, Exception.InnerException)),
                IsCanceled = IsCanceled,
                Attempts = Attempts,
                Option = Option,
                CalculatedDelta = CalculatedDelta,
                Precedence = Precedence.ToList(),
                ConvergenceParameters = ConvergenceParameters.ToList(),
                EvaluatingParameter = EvaluatingParameter,
                Guess = Guess.Select((Stream s) => s.DeepClone()).ToList(),
                Deltas = Deltas.ToList(),
                RelativeDelta = RelativeDelta
            };
        }

        /// <summary>
        /// For each tear connector, a name is added only when some upstream inlet carries a
        /// positive amount of it, or, for species, some upstream unit's product does. Control loops
        /// then replace the tear entry they drive.
        /// </summary>
        private static IEnumerable<ConvergenceParameter> GetConvergenceParameters(Diagram diagram)
        {
            IEnumerable<InletModel> inlets = (from u in diagram.UnitOperations where u is InletModel select (InletModel)u).Cast<InletModel>();
            List<ConvergenceParameter> list = new List<ConvergenceParameter>();
            foreach (string tearId in diagram.Connectors.ConnectionTears)
            {
                Connector tear = diagram.Connectors.Find((Connector conn) => conn.Id == tearId);
                // Both queries are deferred, so they run again on each Any call below, limited to
                // nodes upstream of this tear.
                IEnumerable<InletModel> inletModels = from i in inlets
                                                      where tear.AncestorNodes.Contains(i.Id)
                                                      select i;
                IEnumerable<UnitModel> unitOperations = from u in diagram.UnitOperations
                                                        where tear.AncestorNodes.Contains(u.Id) && u.Products != null && u.Products.Any()
                                                        select u;
                foreach (string param in STREAM_CONVERGENCE)
                {
                    // Stream quantities are checked only against inlet specs, not against unit
                    // products.
                    if (inletModels.Any((InletModel i) => i.StreamSpecs.GetData(param) > 0.0))
                    {
                        list.Add(new ConvergenceParameter(tearId, param));
                    }
                }

                foreach (string species in CONVENTIONAL_CONVERGENCE)
                {
                    if (inletModels.Any((InletModel i) => i.StreamSpecs.Conventional[species][speciesUnit] > 0.0) || unitOperations.Any((UnitModel u) => u.Products.Any((Product p) => p.Conventional[species][speciesUnit] > 0.0)))
                    {
                        list.Add(new ConvergenceParameter(tearId, species));
                    }
                }

                foreach (string species in NONCONVENTIONAL_CONVERGENCE)
                {
                    if (inletModels.Any((InletModel i) => i.StreamSpecs.Nonconventional[species][speciesUnit] > 0.0) || unitOperations.Any((UnitModel u) => u.Products.Any((Product p) => p.Nonconventional[species][speciesUnit] > 0.0)))
                    {
                        list.Add(new ConvergenceParameter(tearId, species));
                    }
                }

                // Each upstream cooling tower with a tracer id adds that id, even if a species
                // list already added the same name, so duplicates can occur.
                foreach (CoolingTower.CoolingTowerModel item in from u in diagram.UnitOperations
                                                                where tear.AncestorNodes.Contains(u.Id) && u is CoolingTower.CoolingTowerModel
                                                                select u)
                {
                    if (!string.IsNullOrEmpty(item.TracerId))
                    {
                        list.Add(new ConvergenceParameter(tearId, item.TracerId));
                    }
                }
            }

            foreach (UnitModel unitOp in diagram.UnitOperations.Where((UnitModel u) => u.ControlLoop != null))
            {
                // Example: tear "S5" with "MassRate", plus unit "P1" whose loop has
                // ControlStreamId "S5" and ControlParameter "MassRate", leaves ("P1", loop) in
                // that entry's place. The loop entry is added even when nothing was removed.
                list.RemoveAll((ConvergenceParameter p) => p.Id == unitOp.ControlLoop.ControlStreamId && p.Name == unitOp.ControlLoop.ControlParameter);
                list.Add(new ConvergenceParameter(unitOp.Id, unitOp.ControlLoop));
            }

            return list;
        }

        internal void Initialize()
        {
            Reset();
            // Precedence and tears are calculated only if Connectors has none. A failure is stored
            // in Exception, and Initialize returns with Precedence and ConvergenceParameters still
            // null from Reset.
            if (Connectors.Precedence == null)
            {
                try
                {
                    Connectors.CalculatePrecedenceAndTears(Connectors);
                }
                catch (Exception exception)
                {
                    Exception = exception;
                    return;
                }
            }

            // Each unit initializes on its own task against the shared Connectors and
            // UnitOperations. WaitAll blocks until all tasks finish and rethrows any failure as an
            // AggregateException, which is not caught here.
            List<Task> list = new List<Task>();
            foreach (UnitModel unitOperation in UnitOperations)
            {
                list.Add(Task.Factory.StartNew(delegate
                                                  {
                                                      unitOperation.Initialize(Connectors, UnitOperations);
                }));
            }

            Task.WaitAll(list.ToArray());
            list.Clear();
            // Parameters are derived only after every unit is initialized, because they read inlet
            // specs and unit products.
            ConvergenceParameters = GetConvergenceParameters(this);
            Precedence = Connectors.Precedence.ToList();
        }

        /// <summary>
        /// Guess, Deltas, RelativeDelta and EvaluatingParameter are left untouched, so they keep
        /// their values from an earlier solve.
        /// </summary>
        internal void Reset()
        {
            IsSolved = false;
            IsCanceled = false;
            Exception = null;
            Attempts = 0;
            CalculatedDelta = double.NaN;
            IsSolving = false;
            Precedence = null;
            ConvergenceParameters = null;
        }
    }
}
