using System.Collections.Generic;
using Bratero.Modeling.UnitOperation.Mining.Graphs;

namespace Bratero.Modeling.UnitOperation.Mining
{
    /// <summary>
    /// This class holds the product recommendations, chart data, calcite and gypsum saturation ratios and warnings that may exist
    /// </summary>
    public class MiningOptimizerModelOutput
    {
        /// <summary>
        /// These fields are filled by the model during Solve. The constructor only starts them as
        /// empty lists.
        /// </summary>
        public List<MiningProduct> ProductRecomendations;
        public MiningCharts MiningChartsData;
        
        public List<string> MiningOptimzierWarnings;

        /// <summary>
        /// Null means no solve has produced saturation ratios yet.
        /// </summary>
        public double? CalciteSaturationRatio;

        public double? GypsumSaturationRatio;

        public MiningOptimizerModelOutput()
        {
            ProductRecomendations = new List<MiningProduct>();
            MiningChartsData = new MiningCharts();
            MiningOptimzierWarnings = new List<string>();
        }

    }
}
