/*
 * Rates sulfate-reducing bacteria risk when evidence of them is reported. The result is yellow by
 * default, red when microbially influenced corrosion is also reported, and green whenever
 * glutaraldehyde is present in the tower water. Each step appends its resource text to a base
 * recommendation, so the message records every condition that applied.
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
    /**************************************** M26 ****************************************/
    public class SulfateReducingBacteria : PerformanceMetric
    {
        #region constants

        private const double THRESH_HIGH = 1.0;
        private const double LOW_BACTERIA = 1.0;
        private const double MEDIUM_BACTERIA = 1.0 / 2;
        private const double HIGH_BACTERIA = 0.0;
        #endregion

        public override int SortOrder { get { return 5; } }

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);
            PerformanceMetricResult metricResult = new PerformanceMetricResult(
                MetricCategory.Microbio,
                Names.SulfateReducingBacteria,
                MetricModelID.SulfateReducingBacteria,
                Double.NaN);

            metricResult.Recommendation = Resources.PM_SRB_HasSRB;
            metricResult.ResultValue = MEDIUM_BACTERIA;
            metricResult.ResultColor = MetricColor.Yellow;

            // Reported microbially influenced corrosion lowers the result to 0 and red, but the
            // glutaraldehyde check below can still override it.
            if (cwoData.MicrobiallyInfluencedCorrosion)
            {
                metricResult.ResultValue = HIGH_BACTERIA;
                metricResult.ResultColor = MetricColor.Red;
                metricResult.Recommendation = metricResult.Recommendation + Resources.PM_SRB_SulfBacteria;
            }

            // The glutaraldehyde check runs last, so reported corrosion plus glutaraldehyde ends
            // green at 1, while the text still includes the corrosion message; without
            // glutaraldehyde the ineffective-program text is appended, whatever the color.
            if (towerWater.Nonconventional.Glutaraldehyde > Bratero.Modeling.Species.Glutaraldehyde.Zero)
            {
                metricResult.ResultValue = LOW_BACTERIA;
                metricResult.ResultColor = MetricColor.Green;
                metricResult.Recommendation = metricResult.Recommendation + Resources.PM_SRB_ProgEffective;
            }
            else
            {
                metricResult.Recommendation = metricResult.Recommendation + Resources.PM_SRB_ProgIneffective;
            }

            // At a divisor of 1.0 the scaled value equals the result: 1, 0.5 or 0.
            metricResult.ScaledResultValue = (double)metricResult.ResultValue / THRESH_HIGH;

            return metricResult;
        }

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Runs only with reported evidence of sulfate-reducing bacteria; BiocideAntagonism
            // also tests this flag in its bromine-note condition.
            return cwoData.EvidenceOfSulfateReducingBacteria ? true : false;
        }
    }
}
