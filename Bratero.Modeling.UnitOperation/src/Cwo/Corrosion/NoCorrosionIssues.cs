/*
 * Reports a fixed all-clear corrosion result for towers that list none of the six metals the other
 * corrosion metrics check. CanRun gates the metric on the CWO metal flags. Solve then validates
 * the inputs and returns a green result whose value and scaled value are both 1.0, with the
 * no-risk recommendation text.
 */
using System.Collections.Generic;
using System.Globalization;
using Bratero.Modeling.Streams;
using Bratero.Modeling.Species;
using Bratero.Modeling.UnitOperation;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{
    public class NoCorrosionIssues : PerformanceMetric
    {
        #region Constants

        private const double THRESH_HIGH = 1.0;
        private const double RESULT_GOOD = 1.0;

        #endregion

        public override int SortOrder
        {
            get { return 14; }
        }

        #region Implemented Methods

        public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
        {
            ValidateInputs(towerWater, products, cwoData);
            // The result starts with NaN and is overwritten below. Beyond validation, the stream
            // and products are never read, so every input that passes ValidateInputs gives the
            // same result.
            PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Corrosion, Names.NoCorrosionIssues, MetricModelID.NoCorrosionIssues, double.NaN);

            result.ResultValue = RESULT_GOOD;
            result.ScaledResultValue = (double)result.ResultValue / THRESH_HIGH;
            result.ResultColor = MetricColor.Green;
            result.Recommendation = Properties.Resources.PM_NoCorrosion_NoRisk;

            return result;
        }

        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            // Any single flag, such as HasSS304 alone, makes this metric step aside; it runs only
            // when all six flags are false.
            if (cwoData.HasAdmiraltyBrass || cwoData.HasCopperOrOtherCopperAlloys || cwoData.HasMildSteel || cwoData.HasGalvanizedSteel || cwoData.HasSS304 || cwoData.HasSS316)
                return false;
            else
                return true;
        }
        #endregion
    }
}
