/*
 * Computes cooling-tower water balance and cost figures, each result wrapped in a single-element
 * list that holds null when required inputs are missing. Evaporation is derived from recirculation
 * rate, temperature drop and a factor. Makeup and blowdown come from evaporation and cycles of
 * concentration. Those rates are then scaled by operating time and priced per gallon, and the
 * resulting costs and savings are summed and compared. The methods share no state, so the caller
 * passes each result into the next calculation.
 */
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using System.Collections.Generic;
using Velrirel.Numerics.SI;
using TempertureSubunit = Velrirel.Numerics.SI.TemperatureInterval.Subunit;
using VolumeRateSubunit = Velrirel.Numerics.SI.VolumeRate.Subunit;
using TimeSubunit = Velrirel.Numerics.SI.Time.Subunit;
using ReciprocalVolumeSubunit = Velrirel.Numerics.SI.ReciprocalVolume.Subunit;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
  /// <summary>
  /// Each method returns a one-element list rather than a bare value, with null standing for
  /// "cannot be calculated".
  /// </summary>
  public static class CoolingWaterCycle
  {
    /// <summary>
    /// Returns evaporation in imperial gallons per minute. Any missing input yields a null element
    /// instead of an exception.
    /// </summary>
    public static List<double?> CalculateEvaporationRate(double? recirculationRate, double? deltaTemperature,
                                                         double? evaporationFactor)
    {
      if (!recirculationRate.HasValue || !deltaTemperature.HasValue || !evaporationFactor.HasValue)
      {
        return new List<double?> { null };
      }

      // The temperature difference is treated as an interval in Fahrenheit degrees, so a 10 °C
      // drop becomes 18 °F, not a point temperature.
      double deltaTempFinalValue = TemperatureInterval.Conversions.Convert(deltaTemperature.Value, TempertureSubunit.Celsius, TempertureSubunit.Fahrenheit);
      double recirculationRateFinalValue =
          // An imperial gallon is the volume of 10 lb of water, so pounds (UK) per hour are 10 x gallons (UK) per hour.
          VolumeRate.Conversions.Convert(recirculationRate.Value, VolumeRateSubunit.gallon_imperial_per_minute,
                                        VolumeRateSubunit.gallon_imperial_per_hour) * 10;

      // The factor is turned from a fraction into a decimal by DimensionalUnitConverter before it
      // enters the product.
      evaporationFactor = DimensionalUnitConverter.Convert(evaporationFactor, "Fraction", "", "Decimal");
      // Worked example with a factor of 1: 100 gal/min becomes 6000 gal/h, which is 60000 lb/h.
      // With a 10 °C drop (18 °F), 60000 × 18 × 1 / 1000 = 1080 lb/h.
      double temp = recirculationRateFinalValue * (deltaTempFinalValue) * evaporationFactor.Value /
                    1000;
      // Dividing by 10 turns pounds back into gallons, and the conversion returns per-minute
      // units. The example gives 108 gal/h, which is 1.8 gal/min.
      return new List<double?> { VolumeRate.Conversions.Convert(temp / 10, VolumeRateSubunit.gallon_imperial_per_hour, VolumeRateSubunit.gallon_imperial_per_minute) };
    }

    public static List<double?> CalculateMakeUp(double? evaporationRate, double? cyclesOfConcentration)
    {
      // Cycles equal to 1 is rejected because the divisor (cycles − 1) would be zero.
      if (!evaporationRate.HasValue || !cyclesOfConcentration.HasValue || cyclesOfConcentration == 1)
      {
        return new List<double?> { null };
      }

      double? evapartionxcycle = evaporationRate * cyclesOfConcentration;
      double? cyclesMinusOne = cyclesOfConcentration - 1;
      // Makeup = E·C/(C−1). With E = 2 and C = 3 this gives 3, which equals evaporation plus the
      // blowdown of 1 from CalculateBlowDown.
      return new List<double?> { evapartionxcycle / cyclesMinusOne };
    }

    public static List<double?> CalculateMakeUpAnnualized(double? makeUp, double? hoursPerDay, double? daysPerYear)
    {
      if (!makeUp.HasValue || !daysPerYear.HasValue || !hoursPerDay.HasValue)
      {
        return new List<double?> { null };
      }

      // This conversion has the same source and target unit, so the value passes through
      // unchanged.
      hoursPerDay = Time.Conversions.Convert(hoursPerDay.Value, TimeSubunit.hour, TimeSubunit.hour);
      daysPerYear = Time.Conversions.Convert(daysPerYear.Value, TimeSubunit.hour, TimeSubunit.day);

      double daysPerYearDefaultValue = 365;
      double hoursPerDayHours = 24;
      // The rate is scaled by (daysPerYear / 365) and by (hoursPerDay / 24), applied to the
      // converted values. With ratios of 0.5 and 0.5, a rate of 8 becomes 2.
      double? daysPerYearValue = makeUp * daysPerYear;
      double? makeUpCalculated = ( daysPerYearValue / daysPerYearDefaultValue);
      double? makeUpCalculationPerDay = makeUpCalculated * hoursPerDay;

      return new List<double?> { makeUpCalculationPerDay / hoursPerDayHours };
    }

    public static List<double?> CalculateMakeUpAnnualizedWaterCost(double? calculateMakeUpAnnualized, double? makeUpWaterCost)
    {
      if (!calculateMakeUpAnnualized.HasValue || !makeUpWaterCost.HasValue)
      {
        return new List<double?> { null };
      }

      // Per-minute gallons become per-hour gallons, so multiplying by cost per gallon gives cost
      // per hour.
      calculateMakeUpAnnualized = VolumeRate.Conversions.Convert(calculateMakeUpAnnualized.Value, VolumeRateSubunit.gallon_imperial_per_minute, VolumeRateSubunit.gallon_imperial_per_hour);
      // Source and target units match, so the cost is used as given.
      makeUpWaterCost = ReciprocalVolume.Conversions.Convert(makeUpWaterCost.Value, ReciprocalVolumeSubunit.reciprocal_gallon_imperial, ReciprocalVolumeSubunit.reciprocal_gallon_imperial);

      return new List<double?> { calculateMakeUpAnnualized * makeUpWaterCost };
    }

    public static List<double?> CalculateBlowDown(double? evaporationRate, double? cyclesOfConcentration)
    {
      if (!evaporationRate.HasValue || !cyclesOfConcentration.HasValue || cyclesOfConcentration == 1)
      {
        return new List<double?> { null };
      }

      // Blowdown = E/(C−1). With E = 2 and C = 3 it is 1.
      return new List<double?> { evaporationRate / (cyclesOfConcentration - 1) };
    }

    public static List<double?> CalculateBlowDownAnnualized(double? blowDown, double? hoursPerDay, double? daysPerYear)
    {
      if (!blowDown.HasValue || !daysPerYear.HasValue || !hoursPerDay.HasValue)
      {
        return new List<double?> { null };
      }

      hoursPerDay = Time.Conversions.Convert(hoursPerDay.Value, TimeSubunit.hour, TimeSubunit.hour);
      daysPerYear = Time.Conversions.Convert(daysPerYear.Value, TimeSubunit.hour, TimeSubunit.day);

      double daysPerYearDefaultValue = 365;
      double hoursPerDayHours = 24;
      // This uses the same time scaling as CalculateMakeUpAnnualized, applied to blowdown.
      double? daysPerYearValue = blowDown * daysPerYear;
      double? blowDownCalculated = (daysPerYearValue / daysPerYearDefaultValue);
      double? blowDownCalculationPerDay = blowDownCalculated * hoursPerDay;
      return new List<double?> { blowDownCalculationPerDay / hoursPerDayHours };
    }

    public static List<double?> CalculateBlowDownAnnualizedWaterCost(double? calculateMakeUpAnnualized, double? calculateBlowDownAnnualized,
                                                 double? blowDownWaterCost, double? evaporationCredits)
    {
      if (!calculateMakeUpAnnualized.HasValue || !calculateBlowDownAnnualized.HasValue || !blowDownWaterCost.HasValue || !evaporationCredits.HasValue)
      {
        return new List<double?> { null };
      }

      blowDownWaterCost = ReciprocalVolume.Conversions.Convert(blowDownWaterCost.Value, ReciprocalVolumeSubunit.reciprocal_gallon_imperial, ReciprocalVolumeSubunit.reciprocal_gallon_imperial);

      // When evaporationCredits is exactly 3, the makeup volume is priced at the blowdown rate.
      // Any other value prices the blowdown volume instead.
      if (evaporationCredits == 3)
      {
        calculateMakeUpAnnualized = VolumeRate.Conversions.Convert(calculateMakeUpAnnualized.Value, VolumeRateSubunit.gallon_imperial_per_minute, VolumeRateSubunit.gallon_imperial_per_hour);
        return new List<double?> { calculateMakeUpAnnualized * blowDownWaterCost };
      }
      calculateBlowDownAnnualized = VolumeRate.Conversions.Convert(calculateBlowDownAnnualized.Value, VolumeRateSubunit.gallon_imperial_per_minute, VolumeRateSubunit.gallon_imperial_per_hour);
      return new List<double?> { calculateBlowDownAnnualized * blowDownWaterCost };
    }

    public static List<double?> CalculateTotalPotentialCost(double? chemicalTreatment, double? labor,
                                                            double? maintenance, double? miscellaneous, double? controller,
                                                            double? miscellaneousCapital)
    {
      // The result is null only when all six inputs are missing. Otherwise each missing item
      // counts as zero in the sum.
      if ((!chemicalTreatment.HasValue && !labor.HasValue && !maintenance.HasValue && !miscellaneous.HasValue) &&
          (!controller.HasValue && !miscellaneousCapital.HasValue))
      {
        return new List<double?> { null };
      }

      return new List<double?> { chemicalTreatment.GetValueOrDefault() + labor.GetValueOrDefault() +
                                    maintenance.GetValueOrDefault() + miscellaneous.GetValueOrDefault() +
                                    controller.GetValueOrDefault() +
                                    miscellaneousCapital.GetValueOrDefault() };
    }

    public static List<double?> CalculateSubTotalSavings(double? makeupWaterCostSavings, double? dischargeWaterCostSavings)
    {
      // The result is never null. Missing savings count as zero, so two missing inputs give 0.
      return new List<double?> { makeupWaterCostSavings.GetValueOrDefault() + dischargeWaterCostSavings.GetValueOrDefault() };
    }

    public static List<double?> CalculateTotalSavings(double? subTotalSavings, double? programExpenseSavings)
    {
      // As with the subtotal, missing parts count as zero and the result is never null.
      return new List<double?> { subTotalSavings.GetValueOrDefault() + programExpenseSavings.GetValueOrDefault() };
    }

    public static List<double?> CalculateSavings(double? currentValue, double? proposedValue)
    {
      // Only when both values are missing is the result null. For example, current 10 with
      // proposed missing gives 10.
      if (currentValue.HasValue || proposedValue.HasValue)
      {
        return new List<double?> { currentValue.GetValueOrDefault() - proposedValue.GetValueOrDefault() };
      }

      return new List<double?> { null };
    }

    public static List<double?> CalculateWaterPercent(double? savingsValue, double? annualizedCurrentValue)
    {
      // A zero baseline is rejected to avoid division by zero. For example, savings of 25 against
      // 200 give 12.5 percent.
      if (savingsValue.HasValue && annualizedCurrentValue.HasValue && (annualizedCurrentValue != 0.0))
      {
        return (new List<double?> { (savingsValue / annualizedCurrentValue) * 100 });
      }
      return new List<double?> { null };
    }
  }
}
