using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Utilities;
using Velrirel.Numerics.SI;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.ComponentSplitter;

/// <summary>
/// Splits one inlet into as many outlets as there are mass fraction entries, and also splits
/// individual species.
/// </summary>
public class ComponentSplitterModel : UnitModel
{
    /// <summary>
    /// Captures UI inputs
    /// </summary>
    public ComponentSplitterParameters Parameters { get; private set; }

    /// <summary>
    /// Cloning constructor private on purpose
    /// only to be called by internal implementation of DeepClone
    /// </summary>
    private ComponentSplitterModel(ComponentSplitterModel model) : base(model)
    {
    }

    /// <summary>
    /// Normal constructor
    /// </summary>
    /// <param name="unitOpId"></param>
    /// <param name="parameters"></param>
    /// <param name="controlLoops"></param>
    /// <param name="products"></param>
    [SolverConstructor(IsSolverConstructor = true)]
    public ComponentSplitterModel(string unitOpId,
            ComponentSplitterParameters parameters,
            IEnumerable<BaseControlLoop> controlLoops = null,
            params Product[] products) : base(unitOpId, products)
    {
        Parameters = parameters;
        ControlLoops = controlLoops;
    }

    /// <summary>
    /// Cloning is needed so that the unit can be solved multiple times.
    /// </summary>
    /// <returns></returns>
    protected internal override UnitModel DeepClone()
    {
        // Parameters are shared, not copied; the struct holds dictionary references, so the clone
        // and the original use the same dictionaries.
        return new ComponentSplitterModel(this)
        {
            Parameters = Parameters
        };
    }

    /// <summary>
    /// Solve the unit op model.
    /// </summary>
    /// <param name="targetStreamIds"></param>
    /// <param name="inStreams"></param>
    protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
    {
        // Only the first inlet is used; any more inlets are ignored.
        Stream inStream = inStreams.First();
        var outStreams = UnitModel.ComponentSplitter(inStream, Parameters.MassFractions.Values.ToArray(), Parameters.SpeciesFractions).ToList();

        // Outlet ids come from the dictionary keys in enumeration order, which must match the
        // order in which the values were passed to the splitter.
        for (int i = 0; i < Parameters.MassFractions.Count; i++)
        {
            outStreams[i].Id = Parameters.MassFractions.Keys.ElementAt(i);
        }
        OutputStreams = outStreams;
    }
}
