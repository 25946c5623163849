using Bratero.Modeling.Streams;
using Velrirel.Numerics.SI;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.SteamTurbine
{
    /// <summary>
    /// Class represting the input parameters for a Steam Turbine Unit Model
    /// </summary>
    public class SteamTurbineInputParameters
    {
        /// <summary>
        /// Gets or sets the generator efficiency.
        /// </summary>
        /// <value>The generator efficiency.</value>
        public Percentage GeneratorEfficiency { get; set; }
        /// <summary>
        /// Gets or sets the mechanical loss.
        /// </summary>
        /// <value>The mechanical loss.</value>
        public Percentage MechanicalLoss { get; set; }
        /// <summary>
        /// Gets or sets the number of stages.
        /// </summary>
        /// <value>The number of stages.</value>
        public int NumberOfStages { get; set; }
        /// <summary>
        /// Gets or sets the power production.
        /// </summary>
        /// <value>The power production.</value>
        public Power PowerProduction { get; set; }
        /// <summary>
        /// Gets or sets the stage inputs.
        /// </summary>
        /// <value>The stage inputs.</value>
        public List<SteamTurbineStageInput> StageInputs { get; set; }
    }
}
