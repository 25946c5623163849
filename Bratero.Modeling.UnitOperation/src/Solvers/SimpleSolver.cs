/*
 * Tear solver that does no convergence work of its own. It reports a single delta of 0.0 and
 * returns empty guesses from both GuessStream overloads.
 */
using Bratero.Modeling.Graph;
using Bratero.Modeling.Streams;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.Solvers
{
    internal sealed class SimpleSolver : TearSolver
    {
        // Overrides
        public override string Name
        {
            get
            {
                return "Simple Solver";
            }
        }

        public SimpleSolver(Option option)
            : base(option)
        { }

        /// <summary>
        /// This is an iterator, so the single 0.0 is produced only when the caller enumerates it.
        /// </summary>
        protected override IEnumerable<double> GetDeltas(Diagram diagram)
        {
            yield return 0.0;
        }

        protected override IEnumerable<Stream> GuessStream(IEnumerable<InletModel> inlets, Connectors connectors)
        {
            return new Stream[0];
        }

        protected override IEnumerable<Stream> GuessStream(Diagram diagram)
        {
            return new Stream[0];
        }
    }
}
