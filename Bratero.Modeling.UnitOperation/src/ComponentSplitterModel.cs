using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Streams;

namespace Bratero.Modeling.UnitOperation
{
    /// <summary>
    /// Split an inlet stream into different outlet streams with amounts componentType % of the total flow rate.
    /// </summary>
    public class ComponentSplitterModel : UnitModel
    {
        /// <summary>
        /// The mass fraction of the inlet stream sent to each outlet stream, keyed by outlet stream id.
        /// </summary>
        public Dictionary<string, double> MassFractions { get; private set; }

        /// <summary>
        /// The fractions used to split the species of the inlet stream.
        /// </summary>
        public Dictionary<string, double[]> SpeciesFractions { get; private set; }

        /// <summary>
        /// Only the base state is copied here; DeepClone rebuilds both dictionaries.
        /// </summary>
        private ComponentSplitterModel(ComponentSplitterModel model)
            : base(model)
        {
        }

        /// <summary>
        /// Initialize an unit operation.
        /// </summary>
        public ComponentSplitterModel(string unitOpId, Dictionary<string, double> massFractions, Dictionary<string, double[]> speciesFractions, params Product[] products) 
            :  base(unitOpId, products)
        {
            // The dictionaries are stored by reference, so changes the caller makes later show up
            // in this model. Clones get their own copies.
            MassFractions = massFractions;
            SpeciesFractions = speciesFractions;
        }

        /// <summary>
        /// Produce a deep clone of the model.
        /// </summary>
        /// <returns>A deep clone of this model.</returns>
        protected internal override UnitModel DeepClone()
        {
            var clone = new ComponentSplitterModel(this);
            clone.MassFractions = new Dictionary<string, double>();
            clone.SpeciesFractions = new Dictionary<string, double[]>();
            foreach (var key in MassFractions.Keys)
            {
                clone.MassFractions.Add(key, MassFractions[key]);
            }
            foreach (var key in SpeciesFractions.Keys)
            {
                // Arrays are cloned so that a copy's species fractions can be edited without
                // changing this model.
                clone.SpeciesFractions.Add(key, (double[])SpeciesFractions[key].Clone());
            }
            return clone;
        }

        /// <summary>
        /// Solve the unit operation.
        /// </summary>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Outlets are matched to ids by position, which relies on Values and Keys of the same
            // unmodified Dictionary enumerating in the same order. Only the first inlet is used.
            var output = UnitModel.ComponentSplitter(inStreams.First(), MassFractions.Values.ToArray(), SpeciesFractions).ToList();
            for (int i = 0; i < MassFractions.Count; i++)
            {
                output[i].Id = MassFractions.Keys.ElementAt(i);
            }
            OutputStreams = output;
        }
    }
}
