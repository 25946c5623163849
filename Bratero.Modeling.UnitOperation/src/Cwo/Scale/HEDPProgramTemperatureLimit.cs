/*
 * Grades the scale temperature of a tower running HEDP as its only listed organic inhibitor
 * against a warning and a fault limit, and returns a colored result with recommendation text.
 * CanRun admits only non-sea water where some product is all-organic, HEDP is above zero, the
 * other listed inhibitors and pyrophosphate are at or below zero, and orthophosphate is at most 6
 * mg/L. Solve picks the limit pair from the molybdate level and the exchanger flags. Unless the
 * high-heat-flux, low-molybdate branch has already set a red result, the shared grading then
 * compares the rounded temperature in the display unit against both limits.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

using Bratero.Modeling.Streams;
using Bratero.Modeling.Species;

using Velrirel.Numerics.SI;

using P = Bratero.Modeling.UnitOperation.Properties;

namespace Bratero.Modeling.UnitOperation.Cwo.Scale
{
   public class HEDPProgramTemperatureLimit : PerformanceMetric
   {
      #region Constants

      /// <summary>
      /// Read only by CanRun: orthophosphate above 6 mg/L keeps the metric from running.
      /// </summary>
      private static readonly Orthophosphate OPO4_MAX = new Orthophosphate(6.0, SpeciesSubunit.MilligramPerLiter);
      /// <summary>
      /// Tested with &gt; in the high-heat-flux branch but with &gt;= in the plain branch, so
      /// exactly 9.2 mg/L gets different limit pairs depending on HighTempHeatFluxExchangers.
      /// </summary>
      private static readonly Molybdate MOO4_CRITICAL = new Molybdate(9.2, SpeciesSubunit.MilligramPerLiter);

      /// <summary>
      /// Limit pair for water with no molybdate. For low-flow or shell-side exchangers both limits
      /// are lowered by SHELL_SIDE_TEMP_CORRECTION, so 100/110 °F becomes 90/100 °F.
      /// </summary>
      private static readonly Temperature THRESHOLD_TEMP_HIGH = new Temperature(100.0, Temperature.Subunit.Fahrenheit);
      private static readonly Temperature THRESHOLD_TEMP_VERY_HIGH = new Temperature(110.0, Temperature.Subunit.Fahrenheit);

      /// <summary>
      /// Limit pair when molybdate reaches MOO4_CRITICAL.
      /// </summary>
      private static readonly Temperature MOO4_HIGH_TEMP_HIGH = new Temperature(130.0, Temperature.Subunit.Fahrenheit);
      private static readonly Temperature MOO4_HIGH_TEMP_VERY_HIGH = new Temperature(140.0, Temperature.Subunit.Fahrenheit);

      /// <summary>
      /// Limit pair when molybdate is above zero but below MOO4_CRITICAL.
      /// </summary>
      private static readonly Temperature MOO4_NORM_TEMP_HIGH = new Temperature(105.0, Temperature.Subunit.Fahrenheit);
      private static readonly Temperature MOO4_NORM_TEMP_VERY_HIGH = new Temperature(115.0, Temperature.Subunit.Fahrenheit);

      // Correction due to shell-side exchangers
      private static readonly TemperatureInterval SHELL_SIDE_TEMP_CORRECTION = new TemperatureInterval(10.0, TemperatureInterval.Subunit.Fahrenheit);

      // Display units for thresholds
      private static readonly Dictionary<UnitSystem, Dictionary<Type, String>> DISPLAY_UNITS = new Dictionary<UnitSystem, Dictionary<Type, String>>
      {
         { 
            UnitSystem.SI,
            new Dictionary<Type, String>
            {
               { typeof(Temperature), Temperature.Subunit.Celsius.ToString() }
            }
         },
         { 
            UnitSystem.US,
            new Dictionary<Type, String>
            {
               { typeof(Temperature), Temperature.Subunit.Fahrenheit.ToString() }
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
            return 3;
         }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public HEDPProgramTemperatureLimit() { }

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

         // The NaN starting value is replaced on every path, either in the low-molybdate red
         // branch or in the shared grading below.
         PerformanceMetricResult result = new PerformanceMetricResult(MetricCategory.Scale, Names.HEDPProgramTempLimits,
            MetricModelID.HEDPProgramTemperatureLimit, new Temperature(Double.NaN, Temperature.Subunit.kelvin));

         // Stays zero unless the no-molybdate, shell-side case applies, and only that branch
         // subtracts it.
         TemperatureInterval tempCorrection = TemperatureInterval.Zero;

         String programString = String.Empty;
         Temperature warningThreshold, faultThreshold;
         // Cleared only when high-heat-flux exchangers have too little molybdate. That branch
         // fills in its own red result, so the shared grading is skipped.
         Boolean passedCheck = true;

         // The zero-molybdate test comes first, so HighTempHeatFluxExchangers has no effect when
         // there is no molybdate.
         if (towerWater.Conventional.MoO4 <= Molybdate.Zero)
         {
            if (cwoData.LowFlowOrShellSideExchangers)
            {
               programString = P.Resources.PM_HEDPTempLim_HEDPShellside;
               tempCorrection = SHELL_SIDE_TEMP_CORRECTION;
               // Appended before the grading message, which is added later.
               result.Recommendation += P.Resources.PM_HEDPTempLim_NotRecommended;
            }
            else
            {
               programString = P.Resources.PM_HEDPTempLim_HEDP;
            }

            warningThreshold = THRESHOLD_TEMP_HIGH - tempCorrection;
            faultThreshold = THRESHOLD_TEMP_VERY_HIGH - tempCorrection;
         }
         else if (cwoData.HighTempHeatFluxExchangers)
         {
            // Appended in both sub-branches, ahead of any further text.
            result.Recommendation += P.Resources.PM_HEDPTempLim_HasHighHeatFluxExch;

            if (towerWater.Conventional.MoO4 > MOO4_CRITICAL)
            {
               programString = P.Resources.PM_HEDPTempLim_MoO4HEDP;

               result.Recommendation += P.Resources.PM_HEDPTempLim_MeetsRequirements;

               warningThreshold = MOO4_HIGH_TEMP_HIGH;
               faultThreshold = MOO4_HIGH_TEMP_VERY_HIGH;
            }
            else
            {
               passedCheck = false;

               warningThreshold = MOO4_NORM_TEMP_HIGH;
               faultThreshold = MOO4_NORM_TEMP_VERY_HIGH;

               // programString stays empty here; it is used only by the skipped grading. The ratio
               // uses the 115 °F fault limit in Celsius.
               result.ResultValue = cwoData.ScaleTemperature;
               result.ScaledResultValue = ((Temperature)result.ResultValue)[Temperature.Subunit.Celsius] / faultThreshold[Temperature.Subunit.Celsius];
               result.ResultColor = MetricColor.Red;
               result.Recommendation += P.Resources.PM_HEDPTempLim_DoseTooLow;
            }
         }
         else if (towerWater.Conventional.MoO4 >= MOO4_CRITICAL)
         {
            // Reached only without high-heat-flux exchangers, where exactly 9.2 mg/L already
            // qualifies.
            warningThreshold = MOO4_HIGH_TEMP_HIGH;
            faultThreshold = MOO4_HIGH_TEMP_VERY_HIGH;
            programString = P.Resources.PM_HEDPTempLim_MoO4HEDPHigh;
         }
         else
         {
            // Remaining case: molybdate between zero and 9.2 mg/L with no high-heat-flux
            // exchangers.
            warningThreshold = MOO4_NORM_TEMP_HIGH;
            faultThreshold = MOO4_NORM_TEMP_VERY_HIGH;
            programString = P.Resources.PM_HEDPTempLim_MoO4HEDPModerate;
         }

         if (passedCheck)
         {
            Temperature scaleTemp = cwoData.ScaleTemperature;
            result.ResultValue = scaleTemp;
            // The ratio is taken in Celsius, not Fahrenheit. For example, 95 °F (35 °C) over a 110
            // °F (43.3 °C) fault limit gives about 0.81.
            result.ScaledResultValue = scaleTemp[Temperature.Subunit.Celsius] / faultThreshold[Temperature.Subunit.Celsius];

            // The Dictionary indexer throws KeyNotFoundException for any UnitSystem other than SI
            // or US. Enum.Parse turns the stored name back into the subunit.
            String displayUnits = DISPLAY_UNITS[preferredUnit][typeof(Temperature)];
            Temperature.Subunit unit = (Temperature.Subunit)Enum.Parse(typeof(Temperature.Subunit), displayUnits);
            // Both sides are rounded the same way in the display unit. Because the test is <=, a
            // reading equal to the limit after rounding stays in the lower band.
            if (RoundConcentration(scaleTemp[unit]) <= RoundConcentration(warningThreshold[unit]))
            {
               result.ResultColor = MetricColor.Green;

               // The message quotes the scale temperature, the fault limit (not the warning limit)
               // and the program text. The inner String.Format calls pass no culture, so ci
               // applies only to the outer resource string.
               result.Recommendation += String.Format(ci,
                  P.Resources.PM_HEDPTempLim_ValueGood,
                  String.Format(PerformanceMetric.FormatSpecies(displayUnits, 0), cwoData.ScaleTemperature),
                  String.Format(PerformanceMetric.FormatSpecies(displayUnits, 0), faultThreshold),
                  programString);
            }
            else if (RoundConcentration(scaleTemp[unit]) <= RoundConcentration(faultThreshold[unit]))
            {
               // Above the warning limit but not above the fault limit after rounding.
               result.ResultColor = MetricColor.Yellow;

               result.Recommendation += String.Format(ci,
                  P.Resources.PM_HEDPTempLim_ValueHigh,
                  String.Format(PerformanceMetric.FormatSpecies(displayUnits, 0), cwoData.ScaleTemperature),
                  String.Format(PerformanceMetric.FormatSpecies(displayUnits, 0), faultThreshold),
                  programString);
            }
            else
            {
               // Above the fault limit after rounding.
               result.ResultColor = MetricColor.Red;

               result.Recommendation += String.Format(ci,
                  P.Resources.PM_HEDPTempLim_ValueTooHigh,
                  String.Format(PerformanceMetric.FormatSpecies(displayUnits, 0), cwoData.ScaleTemperature),
                  String.Format(PerformanceMetric.FormatSpecies(displayUnits, 0), faultThreshold),
                  programString);
            }
         }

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
         // Sea water never qualifies. A null products list also returns false.
         if (!cwoData.SeaWater)
         {
            if (products != null)
            {
               // All conditions must hold together. Each inhibitor other than HEDP must be at or
               // below zero, and orthophosphate may not exceed OPO4_MAX.
               if (products.Any(p => p.IsAllOrganic) &&
                  towerWater.Nonconventional.HEDP > HEDP.Zero &&
                  towerWater.Nonconventional.PBTC <= PBTC.Zero &&
                  towerWater.Nonconventional.PAPEMP <= PAPEMP.Zero &&
                  towerWater.Nonconventional.HPA <= HPA.Zero &&
                  towerWater.Nonconventional.AMP <= AMP.Zero &&
                  towerWater.Nonconventional.PolymaleicAcid <= PolymaleicAcid.Zero &&
                  towerWater.Nonconventional.PSO <= PSO.Zero &&
                  towerWater.Conventional.P2O7 <= Pyrophosphate.Zero &&
                  towerWater.Conventional.PO4 <= OPO4_MAX)
               {
                  return true;
               }
            }
         }

         return false;
      }
   }
}
