/*
 * Bundles the splitter inputs. MassFractions maps each output stream id to its split value; the
 * model passes the values to UnitModel.ComponentSplitter and uses the keys, in the same order, as
 * the outlet ids. SpeciesFractions is passed along with them.
 */
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.ComponentSplitter
{
    public struct ComponentSplitterParameters
    {
        public string ScenarioID { get; private set; }
        public Dictionary<string, double> MassFractions { get; private set; }
        public Dictionary<string, double[]> SpeciesFractions { get; private set; }

        public ComponentSplitterParameters(string scenarioID, Dictionary<string, double> massFractions, Dictionary<string, double[]> speciesFractions)
        {
            ScenarioID = scenarioID;
            MassFractions = massFractions;
            SpeciesFractions = speciesFractions;
        }
    }
}
