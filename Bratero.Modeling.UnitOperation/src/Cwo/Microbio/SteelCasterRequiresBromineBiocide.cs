/*
 * Checks whether a steel caster tower's product list includes a bromine biocide. The result is
 * green with a confirmation when one is present, and yellow with a recommendation to add one when
 * not. CanRun limits the metric to towers flagged as steel casters, and this metric never returns
 * red.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using System;
using System.Collections.Generic;
using System.Globalization;
using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;

namespace Bratero.Modeling.UnitOperation.Cwo.Microbio
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
    public class SteelCasterRequiresBromineBiocide : PerformanceMetric
    {
        #region constants

        private const double THRESH_HIGH = 1.0;
        private const double RESULT_GREEN = 1.0;
        private const double RESULT_YELLOW = 1.0 / 2;
        private static readonly Bromide BR_LIMIT = new Bromide(0.1, SpeciesSubunit.Ppm);
        #endregion

        public override int SortOrder { get { return 2; } }

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);
            PerformanceMetricResult metricResult = new PerformanceMetricResult(MetricCategory.Microbio,
                Names.SteelCasterBromineBiocide,
                MetricModelID.SteelCasterRequiresBromineBiocide,
                Double.NaN);

            // The outcome depends only on the product list, through the same inherited helper
            // BiocideAntagonism uses, and not on water chemistry.
            if (HasBromineBiocide(products))
            {
                metricResult.ResultValue = RESULT_GREEN;
                metricResult.ResultColor = MetricColor.Green;
                metricResult.Recommendation = Resources.PM_CasterBr_GoodConfig;
            }
            else
            {
                metricResult.ResultValue = RESULT_YELLOW;
                metricResult.ResultColor = MetricColor.Yellow;
                metricResult.Recommendation = Resources.PM_CasterBr_BrRecommend;
            }

            // At a divisor of 1.0 the scaled value equals the result: 1 for green, 0.5 for yellow.
            metricResult.ScaledResultValue = (double)metricResult.ResultValue / THRESH_HIGH;
            return metricResult;
        }

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            return (cwoData.SteelCaster ? true : false);
        }
    }
}
