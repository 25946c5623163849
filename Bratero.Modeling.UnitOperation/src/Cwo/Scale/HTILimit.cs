/*
 * Grades the holding time index in hours against a warning and a fault limit of 150 h and 200 h.
 * Both limits are raised by an allowance for soft water, for HSP2 or tagHCP above 5 mg/L, and for
 * a side stream filter. Fouling, deposit or contamination flags reset that allowance to zero. A
 * text for each adjustment is collected in a StringBuilder and appended after the limit
 * recommendation, followed by a green, yellow or red message. CanRun applies only to non-sea water
 * with no all-organic product and a positive index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;

using Velrirel.Numerics.SI;

using P = Bratero.Modeling.UnitOperation.Properties;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
   public class HTILimit : PerformanceMetric
   {
      #region Constants

      /// <summary>
      /// At or below this hardness, the allowance becomes one hour per ppm below 50. For example,
      /// 30 ppm gives 20 h.
      /// </summary>
      private static readonly Hardness MIN_HARDNESS = new Hardness(50.0, SpeciesSubunit.PpmAsCaCO3);
      /// <summary>
      /// Compared strictly, against the sum of HSP2 and tagHSP2 in mg/L.
      /// </summary>
      private const Double MIN_HSP2 = 5.0;
      /// <summary>
      /// Compared strictly, against tagHCP alone in mg/L.
      /// </summary>
      private const Double MIN_HCP = 5.0;

      /// <summary>
      /// Added once for each qualifying condition.
      /// </summary>
      private static readonly Time INCREMENT_FACTOR = new Time(25.0, Time.Subunit.hour);

      /// <summary>
      /// Base limits before the allowance is added.
      /// </summary>
      private static readonly Time HIGH_HTI = new Time(150.0, Time.Subunit.hour);
      private static readonly Time VERY_HIGH_HTI = new Time(200.0, Time.Subunit.hour);

      private static readonly Dictionary<UnitSystem, Dictionary<Type, String>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, String>>
      {
         { 
            UnitSystem.SI,
            new Dictionary<Type, String>
            {
               { typeof(Time), Time.Subunit.hour.ToString() },
               { typeof(Hardness), SpeciesSubunit.PpmAsCaCO3.ToString() }
            }
         },
         { 
            UnitSystem.US,
            new Dictionary<Type, String>
            {
               { typeof(Time), Time.Subunit.hour.ToString() },
               { typeof(Hardness), SpeciesSubunit.PpmAsCaCO3.ToString() }
            }
         }
      };

      #endregion

      /// <summary>
      /// This property uniquely identifies the PM for sorting
      /// in the output.
      /// </summary>
      public override Int32 SortOrder
      {
         get
         {
            // Fixed position of this metric when results are sorted.
            return 6;
         }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public HTILimit() { }

      /// <summary>
      /// Initialize the PM and solve for the PM result.
      /// </summary>
      /// <param name="ci">Culture information used to format result.</param>
      /// <param name="towerWater">Tower water stream.</param>
      /// <param name="products">Products used in CWT treatment.</param>
      /// <param name="cwoData">CWO data used by the PM.</param>
      /// <param name="preferredUnit">An enum representing preferred UI unit system.</param>
      /// <returns>A new instance of a PerformanceMetricResult.</returns>
      public override PerformanceMetricResult Solve(System.Globalization.CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit)
      {
         // Runs before anything reads the stream or the CWO data.
         ValidateInputs(towerWater, products, cwoData);

         // The NaN starting value is always replaced by the holding time index below.
         PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Scale, Names.HTILimit,
            MetricModelID.HTILimit, new Time(Double.NaN, Time.Subunit.hour));

         // Both maps hold the same units, but the indexer still throws for a UnitSystem other than
         // SI or US.
         String htiDisplayUnits = DISPLAY_UNITS[preferredUnit][typeof(Time)];
         String hardnessDisplayUnits = DISPLAY_UNITS[preferredUnit][typeof(Hardness)];

         // Account for extra HTI from non-standard conditions
         Time incFactor = new Time(0.0, Time.Subunit.hour);
         Hardness hardness = towerWater.Calculated.Hardness;

         StringBuilder sb = new StringBuilder(PerformanceMetric.DefaultStringBuilderCapacity);
         // Because the test is <=, exactly 50 ppm adds 0 h but still appends the soft-water
         // message. This block assigns the allowance rather than adding to it, so it must stay
         // first.
         if (hardness <= MIN_HARDNESS)
         {
            incFactor = new Time(MIN_HARDNESS[SpeciesSubunit.PpmAsCaCO3] - hardness[SpeciesSubunit.PpmAsCaCO3], Time.Subunit.hour);
            sb.AppendFormat(ci,
               PerformanceMetric.FormatResource(P.Resources.PM_HTILimit_TooSoft, hardnessDisplayUnits),
               hardness);
         }
         // HSP2 and tagHSP2 are summed in mg/L before the comparison.
         if (towerWater.Nonconventional.HSP2[SpeciesSubunit.MilligramPerLiter] + towerWater.Nonconventional.tagHSP2[SpeciesSubunit.MilligramPerLiter] > MIN_HSP2)
         {
            incFactor += INCREMENT_FACTOR;
            sb.AppendFormat(ci,
               P.Resources.PM_HTILimit_HSP2Inc);
         }
         if (towerWater.Nonconventional.tagHCP[SpeciesSubunit.MilligramPerLiter] > MIN_HCP)
         {
            incFactor += INCREMENT_FACTOR;
            sb.AppendFormat(ci,
               P.Resources.PM_HTILimit_HCPInc);
         }
         if (cwoData.HasSideStreamFilter)
         {
            incFactor += INCREMENT_FACTOR;
            sb.AppendFormat(ci,
               P.Resources.PM_HTILimit_SideStreamInc);
         }
         // The three resetting blocks follow the increments, so any of these flags removes all
         // added hours. The messages already collected stay in sb. For example, 30 ppm hardness
         // plus a side stream filter gives 45 h, which a shell-side flag then cuts to 0 h.
         if (cwoData.HighTempHeatFluxExchangers || cwoData.LowFlowOrShellSideExchangers)
         {
            incFactor = Time.Zero;
            sb.AppendFormat(ci,
               P.Resources.PM_HTILimit_FoulingDec1);
         }
         if (cwoData.SiltOrParticulates || cwoData.CaCO3MineralDeposit || cwoData.CaOrPO4MineralDeposit ||
            cwoData.SiO2MineralDeposit || cwoData.MgSiO3MineralDeposit || cwoData.FeCorrosionDeposit)
         {
            incFactor = Time.Zero;
            sb.AppendFormat(ci,
               P.Resources.PM_HTILimit_FoulingDec2);
         }
         if (cwoData.SulfurSourProducts || cwoData.HighTOC)
         {
            incFactor = Time.Zero;
            sb.AppendFormat(ci,
               P.Resources.PM_HTILimit_ContaminationDec);
         }

         // With a 45 h allowance, the limits become 195 h and 245 h.
         Time filteredHIGH_HTI = HIGH_HTI + incFactor;
         Time filteredVERY_HIGH_HTI = VERY_HIGH_HTI + incFactor;

         // Assigned with =, so this is the first recommendation text. It quotes only the warning
         // limit.
         result.Recommendation = String.Format(ci, P.Resources.PM_HTILimit_HTILRecommendation,
            String.Format(ci,
               PerformanceMetric.FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiDisplayUnits, 0),
               filteredHIGH_HTI));
         // Extra holding time factors
         if (sb.Length > 0)
         {
            // The collected adjustment texts are inserted as one argument.
            result.Recommendation += String.Format(ci,
               P.Resources.PM_HTILimit_HTILFactors,
               sb);
         }

         // Also the value that CanRun requires to be above zero.
         Time holdingTimeIndex = cwoData.HoldingTimeIndex;
         result.ResultValue = holdingTimeIndex;

         // Both sides are rounded by RoundHoldingTimeIndex. Because the test is <=, an index equal
         // to the limit after rounding stays in the lower band.
         if (RoundHoldingTimeIndex(holdingTimeIndex[Time.Subunit.hour]) <= RoundHoldingTimeIndex(filteredHIGH_HTI[Time.Subunit.hour]))
         {
            result.ResultColor = MetricColor.Green;

            result.Recommendation += String.Format(ci,
               P.Resources.PM_HTILimit_ValueGood,
               String.Format(ci,
                  PerformanceMetric.FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiDisplayUnits, 0), 
                  holdingTimeIndex));
         }
         else if (RoundHoldingTimeIndex(holdingTimeIndex[Time.Subunit.hour]) <= RoundHoldingTimeIndex(filteredVERY_HIGH_HTI[Time.Subunit.hour]))
         {
            // Above the raised warning limit but not above the raised fault limit after rounding.
            result.ResultColor = MetricColor.Yellow;

            result.Recommendation += String.Format(ci,
               P.Resources.PM_HTILimit_ValueHigh,
               String.Format(ci,
                  PerformanceMetric.FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiDisplayUnits, 0),
                  holdingTimeIndex));
         }
         else
         {
            // Above the raised fault limit after rounding.
            result.ResultColor = MetricColor.Red;

            result.Recommendation += String.Format(ci,
               P.Resources.PM_HTILimit_ValueTooHigh,
               String.Format(ci,
                  PerformanceMetric.FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiDisplayUnits, 0),
                  holdingTimeIndex));
         }

         // The index is divided by the raised fault limit. For example, 160 h over 200 h gives
         // 0.8.
         result.ScaledResultValue = holdingTimeIndex / filteredVERY_HIGH_HTI;
         return result;
      }

      /// <summary>
      /// Determine if the PM has the necessary data to run.
      /// </summary>
      /// <param name="towerWater">Tower water stream.</param>
      /// <param name="products">Products used in CWT treatment.</param>
      /// <param name="cwoData">CWO data used by the PM.</param>
      /// <returns>Returns true if the PM has all necessary data. Otherwise, false.</returns>
      public override Boolean CanRun(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
      {
         // Sea water never qualifies.
         if (!cwoData.SeaWater)
         {
            // A null list counts as having no all-organic product, so this metric and the
            // all-organic one never both run on the same products.
            if (products == null || !products.Any(p => p.IsAllOrganic))
            {
               // A zero or negative index means there is nothing to grade.
               if (cwoData.HoldingTimeIndex > Time.Zero)
               {
                  return true;
               }
            }
         }

         return false;
      }
   }
}
