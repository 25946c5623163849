/*
 * Computes the steps of a savings estimate for leaks in a closed hot-water loop, returns each
 * result in a one-element list and keeps no state between calls. It follows the chilled-water
 * calculations with two differences: the temperature difference is hot minus makeup, and the lost
 * energy is turned into fuel energy through a boiler efficiency instead of being multiplied by a
 * chiller efficiency. Missing inputs give null in the guarded and lifted steps and count as zero
 * in the subtotal and total sums.
 */
using System.Collections.Generic;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using Velrirel.Numerics.SI;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
    public static class ClosedLoopLeaksHotWater
    {
        /// <summary>
        /// Hot minus makeup, the reverse of the chilled-water order, so a hotter loop gives a
        /// positive difference.
        /// </summary>
        public static List<double?> CalculateDeltaTemperature(double? makeUpTemperature, double? hotWaterTemperature)
        {
            return new List<double?>()
            {
                hotWaterTemperature-makeUpTemperature
            };
        }

        public static List<bool?> Disable()
        {
            return new List<bool?>()
            {
                false
            };
        }

        public static List<double?> CalculateWaterLost(double? leakFlowRate, double? operatingHoursPerDay, double? operatingDaysPerYear)
        {
            // A missing leak rate returns before any conversion is done. Missing hours or days
            // still give null through the lifted product below.
            if (leakFlowRate == null)
            {
                return new List<double?>()
                {
                    null
                };
            }

            if (operatingHoursPerDay != null)
            {
                operatingHoursPerDay = Time.Conversions.Convert(operatingHoursPerDay.Value, Time.Subunit.day, Time.Subunit.hour);
            }

            if (operatingDaysPerYear != null)
            {
                operatingDaysPerYear = Time.Conversions.Convert(operatingDaysPerYear.Value, Time.Subunit.day, Time.Subunit.year);
            }

            // Evaluated left to right: multiply by the converted hours, divide by 24, multiply by
            // the converted days, then divide by 365.25.
            return new List<double?>()
            {
                ((leakFlowRate*operatingHoursPerDay)/24)*operatingDaysPerYear/365.25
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

            // Uses the same conversion and the same 4.184 * 1,000,000 scaling as the chilled-water
            // calculation, so both loops report energy lost on the same basis.
            totalWaterLost = VolumeRate.Conversions.Convert(totalWaterLost.Value, VolumeRate.Subunit.cubic_meter_per_day, VolumeRate.Subunit.oil_barrels_per_year);

            return new List<double?>()
            {
                DimensionalUnitConverter.Convert(deltaTemperature * totalWaterLost * 4.184 * 1000000, "Power", "joule_per_year", "")
            };
        }

        public static List<double?> CalculateFuelEnergyLost(double? energyLost, double? boilerEfficiency)
        {
            // A zero efficiency is rejected here, so the division below never produces infinity.
            if (energyLost == null || boilerEfficiency == null || boilerEfficiency == 0)
            {
                return new List<double?>()
                {
                    null
                };
            }

            // Efficiency is taken as a percentage. Example: energy lost 50 at efficiency 80 gives
            // 50 / 80 * 100 = 62.5, which is more than the energy lost whenever efficiency is
            // below 100.
            return new List<double?>()
            {
                (energyLost / boilerEfficiency) * 100
            };
        }

        public static List<double?> CalculateTotalPotentialCost(double? chemicalTreatment, double? labor, double? maintenance, double? miscellaneous, double? controller, double? miscellaneousCapital)
        {
            // Sums whatever costs are present, counting missing ones as zero. The result is null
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
            // Any missing input makes the saving null. After conversion the result is (current -
            // proposed) * cost.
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

            return new List<double?>()
            {
                (energySavingsCurrent - energySavingsProposed) * energyCost
            };
        }

        public static List<double?> CalculateWaterCostSaving(double? waterSavedCurrent, double? waterSavedProposed, double? waterCost)
        {
            // Uses the same all-or-nothing null rule as the energy saving, and both water figures
            // are converted alike before the subtraction.
            if (waterSavedCurrent == null || waterCost == null || waterSavedProposed == null)
            {
                return new List<double?>()
                {
                    null
                };
            }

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
            // Never null, because missing categories count as zero. Example: energy null,
            // discharge 20 and makeup 5 give 25.
            return new List<double?>()
            {
                makeupWaterCostSavings.GetValueOrDefault() + dischargeWaterCostSavings.GetValueOrDefault() + energyCostSavings.GetValueOrDefault()
            };
        }

        public static List<double?> CalculateTotalSavings(double? subTotalSavings, double? programExpenseSavings)
        {
            // Never null, because a missing subtotal or program saving counts as zero.
            return new List<double?>()
            {
                subTotalSavings.GetValueOrDefault() + programExpenseSavings.GetValueOrDefault()
            };
        }

        public static List<double?> CalculateSavings(double? currentValue, double? proposedValue)
        {
            // Null only when both sides are missing. Otherwise the missing side counts as zero, so
            // a null current with a proposed value of 4 gives -4.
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

        public static List<string> HotWaterGreaterThanMakeupTemperature(double? value, double? toCompare)
        {
            // Returns the method's name in a one-element list when value is strictly greater than
            // toCompare. Equal values, a smaller value or any null give a list holding one null.
            if (value != null && toCompare != null)
            {
                if (value > toCompare)
                {
                    return new List<string>()
                    {
                        nameof(HotWaterGreaterThanMakeupTemperature)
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
