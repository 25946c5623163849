/*
 * Tear solver whose next guess is a deep copy of the streams the units currently output at each
 * tear and control-loop point, so each pass feeds the latest outputs straight back in.
 */
using Bratero.Modeling.Graph;
using Bratero.Modeling.Streams;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.Solvers
{
    internal class DirectSubstitution : TearSolver
    {
        public override string Name
        {
            get
            {
                return "Direct Substitution";
            }
        }

        public DirectSubstitution(Option option)
            : base(option)
        { }

        protected override IEnumerable<Stream> GuessStream(Diagram diagram)
        {
            IEnumerable<Stream> nextGuess = this.GetNextGuess(diagram, diagram.ConvergenceParameters);
            if (nextGuess.Any())
            {
                // Cloning keeps the guess separate from the streams the units still hold. An empty
                // result is returned as is.
                return nextGuess.ToList().DeepClone();
            }

            return nextGuess;
        }

        private IEnumerable<Stream> GetNextGuess(Diagram diagram, IEnumerable<ConvergenceParameter> convergenceParameters)
        {
            List<Stream> list = new List<Stream>();
            // Many parameters share one tear id, so the Any checks keep one stream per id; the
            // product branch adds without that check. Example: ("S5", "MassRate"), ("S5", "Ca")
            // and ("S7", "MassRate") give streams S5 and S7. First throws if no unit or stream
            // matches.
            foreach (ConvergenceParameter parameter in convergenceParameters)
            {
                if (parameter.ControlLoop != null)
                {
                    UnitModel unitModel = diagram.UnitOperations.First((UnitModel u) => u.Id == parameter.Id);
                    if (!string.IsNullOrEmpty(parameter.ControlLoop.ControlProduct))
                    {
                        list.Add(unitModel.ProductStreams[parameter.ControlLoop.ControlProduct]);
                    }
                    else if (!list.Any((Stream s) => s.Id == parameter.ControlLoop.ControlStreamId))
                    {
                        list.Add(unitModel.OutputStreams.First((Stream s) => s.Id == parameter.ControlLoop.ControlStreamId));
                    }
                }
                else if (!list.Any((Stream s) => s.Id == parameter.Id))
                {
                    list.Add(diagram.UnitOperations.First((UnitModel u) => u.OutputStreams.Any((Stream s) => s.Id == parameter.Id)).OutputStreams.First((Stream s) => s.Id == parameter.Id));
                }
            }
            return list;
        }
    }
}
