/*
 * Rates biofouling risk when slime is reported, on a three-level scale. The result is yellow by
 * default, red when high-efficiency fill is present, and green whenever a biodispersant product is
 * listed. Solve builds the recommendation by appending resource text to a base message as each
 * condition is checked.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;


namespace Bratero.Modeling.UnitOperation.Cwo.Microbio
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
    //M28
    public class BioFouling : PerformanceMetric
    {
        #region constants
        /// <summary>
        /// Scale divisor; at 1.0 the scaled value equals the result value of 1, 0.5 or 0.
        /// </summary>
        private const double THRESH_HIGH = 1.0;
        private const double LOW_FOULING = 1.0;
        private const double MEDIUM_FOULING = 1.0 / 2;
        private const double HIGH_FOULING = 0.0;
        #endregion

        public override int SortOrder { get { return 3; } }

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);

            PerformanceMetricResult metricResult = new PerformanceMetricResult(
                MetricCategory.Microbio,
                Names.Biofouling,
                MetricModelID.BioFouling,
                Double.NaN);

            metricResult.Recommendation = Resources.PM_BioFoul_HasBiofouling;
            metricResult.ResultValue = MEDIUM_FOULING;
            metricResult.ResultColor = MetricColor.Yellow;

            if (cwoData.HighEfficiencyFill)
            {
                metricResult.ResultValue = HIGH_FOULING;
                metricResult.ResultColor = MetricColor.Red;
                metricResult.Recommendation = metricResult.Recommendation + Resources.PM_BioFoul_ProneToFouling;
            }

            // This check runs after the fill check and overrides it, so high-efficiency fill with
            // a biodispersant ends green, while the fill message stays in the text. A null product
            // list counts as having no biodispersant.
            if (products != null && products.Any((ProductInfo p) => { return p.ProductRole == ProductRoles.Biodispersant; }))
            {
                metricResult.ResultValue = LOW_FOULING;
                metricResult.ResultColor = MetricColor.Green;
                metricResult.Recommendation = metricResult.Recommendation + Resources.PM_BioFoul_ProgEffective + Resources.PM_BioFoul_DirectDischarge;
            }
            else
            {
                metricResult.Recommendation = metricResult.Recommendation + Resources.PM_BioFoul_ProgIneffective;
            }

            metricResult.ScaledResultValue = (double)metricResult.ResultValue / THRESH_HIGH;
            return metricResult;
        }


        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // The metric runs only when slime is reported.
            return cwoData.PresenceOfSlime ? true : false;
        }
    }
}
