/*
 * Holds a set of streams and convergence parameters as Guess. DeepClone builds a new Guess whose
 * Streams come from the stream collection's DeepClone extension. Each control in that copy is a
 * new ConvergenceParameter made from the original's Id, ControlLoop and ControlValue.
 */
using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Streams;

namespace Bratero.Modeling.UnitOperation.Solvers
{
    public class Guess
    {
        public IEnumerable<Stream>? Streams { get; set; }
        public IEnumerable<ConvergenceParameter>? Controls { get; set; }

        /// <summary>
        /// Leaves both Streams and Controls null until they are assigned.
        /// </summary>
        public Guess()
        {

        }
        public Guess(IEnumerable<Stream> streams)
        {
            Streams = streams;
        }

        public Guess(IEnumerable<Stream> streams, IEnumerable<ConvergenceParameter> controls)
        {
            this.Streams = streams;
            this.Controls = controls;
        }

        public Guess DeepClone()
        {
            var guess = new Guess();
            guess.Streams = this.Streams.DeepClone();
            var newControls = new List<ConvergenceParameter>();
            // A null Controls is read as empty, so the copy's Controls is always a list, possibly
            // empty.
            foreach (var convergenceParameter in Controls ?? Enumerable.Empty<ConvergenceParameter>())
            {
                newControls.Add(new ConvergenceParameter(convergenceParameter.Id, convergenceParameter.ControlLoop,
                    convergenceParameter.ControlValue));
            }

            guess.Controls = newControls;
            return guess;
        }

    }
}
