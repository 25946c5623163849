/*
 * Scores how well the azole corrosion inhibitor level covers aluminum parts in tower water. CanRun
 * admits the metric only when two flags on the run data are both set. Solve takes the largest of
 * four azole concentrations from GetMaxAzolePpm, stores it in a field and compares it with a 3.5
 * ppm target. From that it sets a colour, a scaled value and the recommendation text. The field is
 * overwritten on every Solve call.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;

namespace Bratero.Modeling.UnitOperation.Cwo.Corrosion
{

  /// <summary>
  /// Aluminum Minimum Azole performance metric.
  /// </summary>
  public class AluminumMinimumAzole : PerformanceMetric
  {
    #region fields
    /// <summary>
    /// Overwritten at the start of each Solve with the largest azole ppm, so between calls it holds
    /// the value from the last call.
    /// </summary>
    private double MaxAzolePPM;
        /// <summary>
        /// Target azole ppm. Solve divides the max azole ppm by it, and VERY_LOW_THRESHOLD /
        /// LOW_THRESHOLD (3 / 3.5 ≈ 0.857) is the scaled value that separates yellow from red.
        /// </summary>
        const double LOW_THRESHOLD = 3.5;
        const double VERY_LOW_THRESHOLD = 3;

    
    #endregion

        public override int SortOrder { get { return 10; } }

        #region methods
        /// <summary>
        /// Both flags must be true; if either is false the metric is not run.
        /// </summary>
        public override bool CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
    {
      #region unpack cwoData
                return cwoData.AluminumCaster && cwoData.AluminumMoldBody; // 9143
      #endregion
    }

    public override PerformanceMetricResult Solve(CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
    {
      #region local vars
            var recommendation = new StringBuilder();
            var performanceMetricResult = new PerformanceMetricResult(MetricCategory.Corrosion, Names.AluminumMinimumAzole, MetricModelID.AluminumMinimumAzole, double.NaN);
      var maxAzoleAndPpm = GetMaxAzolePpm(towerWater);
      MaxAzolePPM = maxAzoleAndPpm.Value;//8915
      string maxKey = maxAzoleAndPpm.Key;
      var bzt = towerWater.Nonconventional.BZT;
            #endregion
            #region body
            // A zero or negative max means none of the four azoles is present, so the result is
            // red with value 0 and no ratio is computed.
            if (MaxAzolePPM <= 0) // 8916
            {
                performanceMetricResult.ResultValue = performanceMetricResult.ScaledResultValue = 0;
                performanceMetricResult.ResultColor = MetricColor.Red;
        recommendation.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.PM_MaxAzoleLessThanZero, LOW_THRESHOLD); // 8982
      }
            else
            {  
                recommendation.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.PM_MaxAzoleDominantInhibitor, maxKey, System.Math.Round(MaxAzolePPM, 2));
                // Compares values, not keys: when the largest value equals the benzotriazole ppm,
                // including a tie with another azole, the result is forced to red and 0.
                if (MaxAzolePPM == bzt[SpeciesSubunit.Ppm]) // 8917
                {
                    performanceMetricResult.ResultValue = performanceMetricResult.ScaledResultValue = 0;
                    performanceMetricResult.ResultColor = MetricColor.Red;
          recommendation.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.PM_EqualsBZT); // 8974
                }
                else  // 8919
                {
                    // The scaled value is the fraction of the 3.5 ppm target that is reached. 3.2
                    // ppm gives 0.914, shown as 91.4 percent and yellow. 2.8 ppm gives 0.8, which
                    // is below 0.857 and falls to red.
                    performanceMetricResult.ResultValue = performanceMetricResult.ScaledResultValue = MaxAzolePPM / LOW_THRESHOLD; //8967
          var scaledResultValue = System.Math.Round(performanceMetricResult.ScaledResultValue * 100, 1);
          if (performanceMetricResult.ScaledResultValue >= 1) // 8920
          {
            performanceMetricResult.ResultColor = MetricColor.Green;
            recommendation.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.PM_RequiredAzoleInhibitorPercent, scaledResultValue, LOW_THRESHOLD); // 8968
          }
          // 8921 xl messageOption 4
          else if (performanceMetricResult.ScaledResultValue >= VERY_LOW_THRESHOLD / LOW_THRESHOLD) // 8923
          {
            performanceMetricResult.ResultColor = MetricColor.Yellow;
            recommendation.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.PM_IncreaseRequiredAzoleInhibitorLevel, scaledResultValue, LOW_THRESHOLD); // 8976
          }
          else
                    {
                        performanceMetricResult.ResultColor = MetricColor.Red;
            recommendation.AppendFormat(ci, Modeling.UnitOperation.Properties.Resources.PM_IncreaseRequiredAzoleInhibitorLevel, scaledResultValue, LOW_THRESHOLD); // 8980
          }
                }
            }
            #endregion
            #region return
            performanceMetricResult.Recommendation = recommendation.ToString();
      return performanceMetricResult;
      #endregion
    }

    /// <summary>
    /// poor man's array sorting go through the four available azole products and pick the one with the highest PPM value
    /// </summary>
    /// <param name="towerWater"></param>
    /// <returns></returns>
    private static KeyValuePair<string, double> GetMaxAzolePpm(Stream towerWater)
    {
            #region body
      // Maps a display name to each azole's ppm. The chosen key is the name that appears in the
      // dominant-inhibitor message; three keys are fixed English text and one comes from
      // resources.
      var toReturn = new Dictionary<string, double>()
      {
        { "Benzotriazole", towerWater.Nonconventional.BZT[SpeciesSubunit.Ppm]},
        { "Tolyltriazole", towerWater.Nonconventional.TT[SpeciesSubunit.Ppm]},
        { Bratero.Modeling.UnitOperation.Properties.Resources.YellowMetalCorrosionInhibitor, towerWater.Nonconventional.BMDZ[SpeciesSubunit.Ppm]},
        { "Chlorotolyltriazole", towerWater.Nonconventional.ChloroTT[SpeciesSubunit.Ppm]},
      };

      // Keeps the larger value pairwise, and on equal values the entry enumerated later wins. With
      // four entries the sequence is never empty, so Aggregate always has a seed.
      return toReturn.Aggregate((x, y) => x.Value > y.Value ? x : y);
      #endregion
    }
    #endregion
  }
}
