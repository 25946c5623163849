using System;
using System.Collections.Generic;
using System.Linq;

using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;

using Velrirel.Numerics.SI;

using P = Bratero.Modeling.UnitOperation.Properties;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
   /// <summary>
   /// Holding-time rating for all-organic programs. Its limits fall as M-alkalinity rises, instead
   /// of being adjusted by condition credits.
   /// </summary>
   public class HTILimitAllOrganic : PerformanceMetric
   {
      #region Constants

      private static readonly MAlkalinity MAX_MALKALINITY = new MAlkalinity(400.0, SpeciesSubunit.PpmAsCaCO3);

      private static readonly Dictionary<UnitSystem, Dictionary<Type, String>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, String>>
      {
         { 
            UnitSystem.SI,
            new Dictionary<Type, String>
            {
               { typeof(Time), Time.Subunit.hour.ToString() },
               { typeof(MAlkalinity), SpeciesSubunit.PpmAsCaCO3.ToString() }
            }
         },
         { 
            UnitSystem.US,
            new Dictionary<Type, String>
            {
               { typeof(Time), Time.Subunit.hour.ToString() },
               { typeof(MAlkalinity), SpeciesSubunit.PpmAsCaCO3.ToString() }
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
            return 7;
         }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public HTILimitAllOrganic() { }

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
         ValidateInputs(towerWater, products, cwoData);

         PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Scale, Names.HTILimitAllOrganic,
            MetricModelID.HTILimitAllOrganic, new Time(Double.NaN, Time.Subunit.hour));

         String htiDisplayUnits = DISPLAY_UNITS[preferredUnit][typeof(Time)];
         String malkDisplayUnits = DISPLAY_UNITS[preferredUnit][typeof(MAlkalinity)];

         // Use a maximum M-Alk
         MAlkalinity mAlk = towerWater.Calculated.MAlkalinity;
         // M-alkalinity is capped at 400 mg, which keeps the lowest possible limits at 80 h and
         // 120 h. Without the cap, the limits keep falling linearly and reach zero at 1200 mg.
         if (mAlk > MAX_MALKALINITY)
         {
            mAlk = MAX_MALKALINITY;
         }

         // For example, with M-alkalinity of 200 mg the limits are 120 − 20 = 100 h for green and
         // 180 − 30 = 150 h for yellow.
         Time HIGH_HTI = new Time(120.0 - 0.1 * mAlk[SpeciesSubunit.PpmAsCaCO3], Time.Subunit.hour);
         Time VERY_HIGH_HTI = new Time(180.0 - 0.15 * mAlk[SpeciesSubunit.PpmAsCaCO3], Time.Subunit.hour);

         // The message shows the M-alkalinity as measured, not the capped value used to work out
         // the limits.
         result.Recommendation = String.Format(ci, P.Resources.PM_HTIOrganic_HTILimit,
            String.Format(ci,
               PerformanceMetric.FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiDisplayUnits, 0),
               HIGH_HTI),
            String.Format(PerformanceMetric.FormatSpecies(malkDisplayUnits, 0),
               towerWater.Calculated.MAlkalinity));

         Time holdingTimeIndex = cwoData.HoldingTimeIndex;
         result.ResultValue = holdingTimeIndex;

         // Rounding is done on both sides before comparing, as in HTILimit, so a value equal to
         // the limit after rounding is rated green.
         if (RoundHoldingTimeIndex(holdingTimeIndex[Time.Subunit.hour]) <= RoundHoldingTimeIndex(HIGH_HTI[Time.Subunit.hour]))
         {
            result.ResultColor = MetricColor.Green;

            result.Recommendation += String.Format(ci,
               P.Resources.PM_HTIOrganic_HTIGood,
               String.Format(ci,
                  PerformanceMetric.FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiDisplayUnits, 0),
                  holdingTimeIndex));
         }
         else if (RoundHoldingTimeIndex(holdingTimeIndex[Time.Subunit.hour]) <= RoundHoldingTimeIndex(VERY_HIGH_HTI[Time.Subunit.hour]))
         {
            result.ResultColor = MetricColor.Yellow;

            result.Recommendation += String.Format(ci,
               P.Resources.PM_HTIOrganic_HTIHigh,
               String.Format(ci,
                  PerformanceMetric.FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiDisplayUnits, 0),
                  holdingTimeIndex));
         }
         else
         {
            result.ResultColor = MetricColor.Red;

            result.Recommendation += String.Format(ci,
               P.Resources.PM_HTIOrganic_HTITooHigh,
               String.Format(ci,
                  PerformanceMetric.FormatSpeciesAsSigFigUsingDescription(HtiSignificantFigures, htiDisplayUnits, 0),
                  holdingTimeIndex));
         }

         // A scale above 1.0 means the index is past the red limit.
         result.ScaledResultValue = holdingTimeIndex / VERY_HIGH_HTI;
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
         if (!cwoData.SeaWater)
         {
            // Unlike HTILimit, this needs a product list that contains an all-organic product. A
            // null list leaves the rating to HTILimit.
            if (products != null)
            {
               if (products.Any(p => p.IsAllOrganic) &&
                  cwoData.HoldingTimeIndex > Time.Zero)
               {
                  return true;
               }
            }
         }

         return false;
      }
   }
}
