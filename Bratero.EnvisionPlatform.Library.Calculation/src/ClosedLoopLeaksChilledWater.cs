/*
 * Computes the steps of a savings estimate for leaks in a closed chilled-water loop, and each
 * method returns its single result in a one-element list. Missing inputs are nulls, which most
 * steps pass on but the subtotal and total sums count as zero. The parameter lists line up so that
 * a temperature difference and a water-lost figure can feed CalculateEnergyLost, whose result can
 * feed the electricity and greenhouse-gas steps. Per-category savings can feed
 * CalculateSubTotalSavings and then CalculateTotalSavings.
 */
using System.Collections.Generic;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using Velrirel.Numerics.SI;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
    public static class ClosedLoopLeaksChilledWater
    {
        /// <summary>
        /// Makeup minus chilled-water temperature, so the result is positive when the makeup water
        /// is warmer. A null on either side gives null.
        /// </summary>
        public static List<double?> CalculateDeltaTemperature(double? makeUpTemparature, double? chilledWaterTemparature)
        {
            return new List<double?>()
            {
                makeUpTemparature - chilledWaterTemparature
            };
        }

        public static List<bool?> Disable()
        {
            return new List<bool?>()
            {
                false
            };
        }

        /// <summary>
        /// Each time figure goes through the unit converter first. A null leak rate, hours or days
        /// leaves the lifted product null.
        /// </summary>
        public static List<double?> CalculateWaterLost(double? leakFlowRate, double? operatingHoursPerDay, double? operatingDaysPerYear)
        {
            if (operatingHoursPerDay != null)
            {
                operatingHoursPerDay = Time.Conversions.Convert(operatingHoursPerDay.Value, Time.Subunit.day, Time.Subunit.hour);
            }

            if (operatingDaysPerYear != null)
            {
                operatingDaysPerYear = Time.Conversions.Convert(operatingDaysPerYear.Value, Time.Subunit.day, Time.Subunit.year);
            }

            // The converted hours are divided by 24 and the converted days by 365.25, so the leak
            // rate is scaled by a fraction of a day and a fraction of a year.
            return new List<double?>()
            {
                ((leakFlowRate * operatingHoursPerDay) / 24) * operatingDaysPerYear / 365.25
            };
        }

        public static List<double?> CalculateEnergyLost(double? deltaTemperature, double? totalWaterLost)
        {
            if (deltaTemperature == null || totalWaterLost == null)
            {
                return new List<double?>()
                {
                    null
                };
            }

            // The water figure is converted before the product. The temperature-volume product is
            // scaled by 4.184 * 1,000,000 and then handed to DimensionalUnitConverter as a Power
            // value in joule_per_year with an empty target unit.
            totalWaterLost = VolumeRate.Conversions.Convert(totalWaterLost.Value, VolumeRate.Subunit.cubic_meter_per_day, VolumeRate.Subunit.oil_barrels_per_year);

            return new List<double?>()
            {
                DimensionalUnitConverter.Convert(deltaTemperature * totalWaterLost * 4.184 * 1000000, "Power", "joule_per_year", "")
            };
        }

        public static List<double?> CalculateElectricityLost(double? energyLost, double? chillerEfficiency)
        {
            return new List<double?>()
            {
                energyLost * chillerEfficiency
            };
        }

        public static List<double?> CalculateTotalPotentialCost(double? chemicalTreatment, double? labor, double? maintenance, double? miscellaneous, double? controller, double? miscellaneousCapital)
        {
            // Returns a sum as soon as any one cost is present, counting the missing ones as zero.
            // Example: labor 100, maintenance 50 and the rest null give 150. The result is null
            // only when all six are null.
            if (chemicalTreatment != null || labor != null || maintenance != null || miscellaneous != null || controller != null || miscellaneousCapital != null)
            {
                return new List<double?>()
                {
                    chemicalTreatment.GetValueOrDefault() + labor.GetValueOrDefault() + maintenance.GetValueOrDefault() + miscellaneous.GetValueOrDefault() + controller.GetValueOrDefault() + miscellaneousCapital.GetValueOrDefault()
                };
            }
            return new List<double?>()
            {
                null
            };
        }

        public static List<double?> CalculateEnergySaving(double? energySavingsCurrent, double? energySavingsProposed, double? energyCost)
        {
            // All three inputs are required, so one missing value makes the whole saving null
            // rather than zero.
            if (energySavingsCurrent == null || energyCost == null || energySavingsProposed == null)
            {
                return new List<double?>()
                {
                    null
                };
            }

            energySavingsCurrent = Power.Conversions.Convert(energySavingsCurrent.Value, Power.Subunit.kilowatt, Power.Subunit.megawatt_hour_per_day);
            energySavingsProposed = Power.Conversions.Convert(energySavingsProposed.Value, Power.Subunit.kilowatt, Power.Subunit.megawatt_hour_per_day);

            energyCost = ReciprocalEnergy.Conversions.Convert(energyCost.Value, ReciprocalEnergy.Subunit.reciprocal_kilowatt_hour, ReciprocalEnergy.Subunit.reciprocal_megawatt_hour);

            // Example: a converted current of 5 and proposed of 3 at a converted cost of 20 give
            // (5 - 3) * 20 = 40. A proposed value above the current one gives a negative saving.
            return new List<double?>()
            {
                (energySavingsCurrent - energySavingsProposed) * energyCost
            };
        }

        public static List<double?> CalculateWaterCostSaving(double? waterSavedCurrent, double? waterSavedProposed, double? waterCost)
        {
            if (waterSavedCurrent == null || waterCost == null || waterSavedProposed == null)
            {
                return new List<double?>()
                {
                    null
                };
            }

            // Uses the same null rule as CalculateEnergySaving. Both water figures go through the
            // same volume-rate conversion, so their difference stays in one unit.
            waterSavedCurrent = VolumeRate.Conversions.Convert(waterSavedCurrent.Value, VolumeRate.Subunit.cubic_meter_per_day, VolumeRate.Subunit.oil_barrels_per_year);
            waterSavedProposed = VolumeRate.Conversions.Convert(waterSavedProposed.Value, VolumeRate.Subunit.cubic_meter_per_day, VolumeRate.Subunit.oil_barrels_per_year);
            waterCost = ReciprocalVolume.Conversions.Convert(waterCost.Value, ReciprocalVolume.Subunit.reciprocal_cubic_meter, ReciprocalVolume.Subunit.reciprocal_cubic_meter);

            return new List<double?>()
            {
                (waterSavedCurrent - waterSavedProposed) * waterCost
            };
        }
        public static List<double?> CalculateSubTotalSavings(double? energyCostSavings, double? dischargeWaterCostSavings, double? makeupWaterCostSavings)
        {
            // Missing savings count as zero, so the result is never null. Example: energy 40,
            // discharge null and makeup 10 give 50.
            return new List<double?>()
            {
                makeupWaterCostSavings.GetValueOrDefault() + dischargeWaterCostSavings.GetValueOrDefault() + energyCostSavings.GetValueOrDefault()
            };
        }

        public static List<double?> CalculateTotalSavings(double? subTotalSavings, double? programExpenseSavings)
        {
            // Also never null, because a missing subtotal or program saving counts as zero.
            return new List<double?>()
            {
                subTotalSavings.GetValueOrDefault() + programExpenseSavings.GetValueOrDefault()
            };
        }

        public static List<double?> CalculateSavings(double? currentValue, double? proposedValue)
        {
            // Null only when both are missing. A single missing side counts as zero, so a current
            // of 10 with a null proposed gives 10.
            if (currentValue != null || proposedValue != null)
            {
                return new List<double?>()
                {
                    currentValue.GetValueOrDefault() - proposedValue.GetValueOrDefault()
                };
            }

            return new List<double?>()
            {
                null
            };
        }

        public static List<double?> CalculateGreenhouseGasSavings(double? energyLost)
        {
            if (energyLost == null)
            {
                return new List<double?>()
                {
                    null
                };
            }

            energyLost = Power.Conversions.Convert(energyLost.Value, Power.Subunit.kilowatt, Power.Subunit.megawatt_hour_per_day);

            // The converted energy is multiplied by 490 and then divided by 908000. tankCapacity
            // is an int, but the numerator is double?, so the division is done in floating point
            // and nothing is truncated.
            var greenhouseGasSavings = energyLost * 490;
            var tankCapacity = 908000;
            return new List<double?>()
            {
                greenhouseGasSavings /  tankCapacity
            };
        }
        public static List<string> ChilledWateLessThanMakeupWaterTemperature(double? value, double? toCompare)
        {
            // Returns the method's own name when value is strictly below toCompare. Otherwise,
            // including when either value is null, it returns a list holding one null.
            if (value != null && toCompare != null)
            {
                if (value < toCompare)
                {
                    return new List<string>()
                    {
                        nameof(ChilledWateLessThanMakeupWaterTemperature)
                    };
                }
            }
            return new List<string>
            {
                null
            };
        }
    }
}
