using System;
using System.Collections.Generic;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using Length = Velrirel.Numerics.SI.Length;
using Pressure = Velrirel.Numerics.SI.Pressure;
using ReciprocalEnergy = Velrirel.Numerics.SI.ReciprocalEnergy;
using ReciprocalVolume = Velrirel.Numerics.SI.ReciprocalVolume;
using Time = Velrirel.Numerics.SI.Time;
using VolumeRate = Velrirel.Numerics.SI.VolumeRate;
using Power = Velrirel.Numerics.SI.Power;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
    /// <summary>
    /// All methods return a one-element list. When a required input is missing, the element is null
    /// rather than the list being empty. Time inputs arrive in seconds and money rates per base
    /// unit, so each method converts before applying its formula.
    /// </summary>
    public static class AmmoniaCondensers
    {
        /// <summary>
        /// Factor applied to energy savings after they are converted to kilowatts in
        /// CalculateGreenhouseGasReduction.
        /// </summary>
        private const double ENERGYSAVINGS_MULTIPLIER = 0.000707;
        /// <summary>
        /// Calculates condenser capacity based on the compressor capacity and percentage load for ammonia shell and tube condensers
        /// </summary>
        /// <param name="compressorCapacity">The compressor capacity dimensional unit</param>
        /// <param name="percentageLoad">The percentage load</param>
        /// <param name="headPressure">The head pressure</param>
        /// <returns>Nullable double condenser capacity</returns>
        public static List<double?> CondenserCapacity(double? compressorCapacity, double? percentageLoad, double? headPressure)
        {
            // All three inputs are required. If any is missing, or the lookup gives null or zero,
            // the result is [null].
            if (compressorCapacity.HasValue && percentageLoad.HasValue && headPressure.HasValue)
            {
                double? inputHP= DimensionalUnitConverter.Convert(compressorCapacity, "Power", "", "horsepower_brake");
                // The pressure is converted to psi before the lookup.
                double? headPressurePsi = Pressure.Conversions.Convert(headPressure.Value, Pressure.Subunit.kilogram_force_per_square_centimeter, Pressure.Subunit.pound_per_square_inch);

                // The lookup takes a whole number. Math.Round rounds halves to even, so 12.5
                // becomes 12 and 13.5 becomes 14.
                double? pressureEnergyConsumption = AmmoniaEnergyLookup.GetPressureEnergyConsumption(Math.Round(headPressurePsi.Value));
                // This guard keeps the division below from running on a null or zero lookup value.
                if (pressureEnergyConsumption.HasValue && pressureEnergyConsumption != 0)
                    return new List<double?>() { (inputHP * (percentageLoad / 100)) / pressureEnergyConsumption };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates evaporation rate based on the condenser capacity, operating hours per day for ammonia shell and tube condensers
        /// </summary>
        /// <param name="condenserCapacity">The condenser capacity unit</param>
        /// <param name="operatingHoursPerDay">The operating hours per day</param>
        /// <returns>Nullable double evaporation rate</returns>
        public static List<double?> EvaporationRate(double? condenserCapacity, double? operatingHoursPerDay)
        {
            if (condenserCapacity.HasValue && operatingHoursPerDay.HasValue)
            {
                // Hours are stored in seconds, so 86400 s becomes 24 h here.
                operatingHoursPerDay = Time.Conversions.Convert(operatingHoursPerDay.Value, Time.Subunit.second, Time.Subunit.hour);
                // The result is in gallons per hour. Example: capacity 100 and 24 h give
                // 100*12*24*0.85/8.34, about 2935.3 gal/h, before the conversion below.
                double? evapRate = ((condenserCapacity * 12) * operatingHoursPerDay * 0.85) / 8.34;

                return new List<double?>() { VolumeRate.Conversions.Convert(evapRate.Value, VolumeRate.Subunit.gallon_per_hour, VolumeRate.Subunit.cubic_meter_per_hour) };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates estimated scale thickness based on the proposed head pressure and the current head pressure for ammonia shell and tube condensers
        /// </summary>
        /// <param name="proposedHeadPressure">The proposed head pressure</param>
        /// <param name="currentHeadPressure">The current head pressure</param>
        /// <returns>Nullable double estimated thickness</returns>
        public static List<double?> EstimatedScaleThickness(double? proposedHeadPressure, double? currentHeadPressure)
        {
            if (proposedHeadPressure.HasValue && currentHeadPressure.HasValue)
            {
                // Both pressures go to psi and are rounded the same way as in CondenserCapacity,
                // so the two lookups are comparable.
                proposedHeadPressure = Pressure.Conversions.Convert(proposedHeadPressure.Value, Pressure.Subunit.kilogram_force_per_square_centimeter, Pressure.Subunit.pound_per_square_inch);
                currentHeadPressure = Pressure.Conversions.Convert(currentHeadPressure.Value, Pressure.Subunit.kilogram_force_per_square_centimeter, Pressure.Subunit.pound_per_square_inch);

                double? proposedEnergyConsumption = AmmoniaEnergyLookup.GetPressureEnergyConsumption(Math.Round(proposedHeadPressure.Value));
                double? currentEnergyConsumption = AmmoniaEnergyLookup.GetPressureEnergyConsumption(Math.Round(currentHeadPressure.Value));

                // The thickness needs both lookup values. If either is null, the result is [null].
                if (currentEnergyConsumption.HasValue && proposedEnergyConsumption.HasValue)
                {
                    // This is the relative excess of the current lookup over the proposed one.
                    // Current 1.1 and proposed 1.0 give 0.1. A current value lower than the
                    // proposed one gives a negative thickness.
                    double? differenceInEnergyConsumption = (currentEnergyConsumption / proposedEnergyConsumption) - 1;
                    // The result is in thousandths of an inch. Example: 0.1*100/148.089 is about
                    // 0.0675, which is then converted to inches.
                    double? estimatedScaleThickness = (differenceInEnergyConsumption * 100) / 148.089;
                    return new List<double?>() { Length.Conversions.Convert(estimatedScaleThickness.Value, Length.Subunit.mil, Length.Subunit.inch) };
                }
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates compressor energy consumed based on the condenser capacity, pressure, operating days per year, operating hours per day and energy cost for ammonia shell and tube condensers
        /// </summary>
        /// <param name="condenserCapacity">The condenser capacity</param>
        /// <param name="headPressure">The head pressure</param>
        /// <param name="operatingDaysPerYear">The operating days per year</param>
        /// <param name="operatingHoursPerDay">The operating hours per day</param>
        /// <param name="energyCost">The energy cost</param>
        /// <returns>Nullable double compressor energy consumed</returns>
        public static List<double?> CompressorEnergy(double? condenserCapacity, double? headPressure, double? operatingDaysPerYear, double? operatingHoursPerDay, double? energyCost)
        {
            // All five inputs are required. The head pressure here goes through
            // DimensionalUnitConverter to gauge psi, not through the Pressure conversion used
            // above.
            if (condenserCapacity.HasValue && operatingDaysPerYear.HasValue && operatingHoursPerDay.HasValue && energyCost.HasValue && headPressure.HasValue)
            {
                double? headPressurePsi = DimensionalUnitConverter.Convert(headPressure, "Pressure", "", "pound_per_square_inch_g");
                // The cost rate is stored per megajoule and is turned back into cost per
                // kilowatt-hour for the product below.
                energyCost = ReciprocalEnergy.Conversions.Convert(energyCost.Value, ReciprocalEnergy.Subunit.reciprocal_kilowatt_hour, ReciprocalEnergy.Subunit.reciprocal_megajoule);
                if (headPressurePsi.HasValue)
                {
                    operatingHoursPerDay = Time.Conversions.Convert(operatingHoursPerDay.Value, Time.Subunit.second, Time.Subunit.hour);
                    operatingDaysPerYear = Time.Conversions.Convert(operatingDaysPerYear.Value, Time.Subunit.second, Time.Subunit.day);
                    // The pressure is rounded to a whole psi before the lookup. A null lookup
                    // value gives [null].
                    double? evapRateBHP = AmmoniaEnergyLookup.GetPressureEnergyConsumption(Math.Round(headPressurePsi.Value));

                    if (evapRateBHP != null)
                    {
                        // The product is capacity * lookup * 0.746 per hour. It is then scaled by
                        // days per year and hours per day, both converted from seconds, and by the
                        // cost rate.
                        double? evapRate = condenserCapacity * evapRateBHP * 0.746;
                        double? evapRateYr = evapRate * operatingDaysPerYear;
                        double? hday = evapRateYr * operatingHoursPerDay;
                        double? energy = hday * energyCost;
                        return new List<double?>() { energy };
                    }
                }
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates make up based on evaporation rate and coc
        /// </summary>
        /// <param name="evaporationRate">The evaporation rate</param>
        /// <param name="cyclesOfConcentration">The coc</param>
        /// <returns>Nullable double make up</returns>
        public static List<double?> MakeUpCalculator(double? evaporationRate, double? cyclesOfConcentration)
        {
            // Cycles of concentration equal to 1 would divide by zero, so that case returns
            // [null]. Example: evaporation 10 and cycles 4 give 10*4/3, about 13.33.
            if (evaporationRate != null && cyclesOfConcentration != null && cyclesOfConcentration != 1)
                return new List<double?>() { ((evaporationRate * cyclesOfConcentration) / (cyclesOfConcentration - 1)) };
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Blow down based on evaporation rate and coc
        /// </summary>
        /// <param name="evaporationRate">The evaporation rate</param>
        /// <param name="cyclesOfConcentration">The coc </param>
        /// <returns>Nullable double blow down</returns>
        public static List<double?> BlowDownCalculator(double? evaporationRate, double? cyclesOfConcentration)
        {
            // Example: evaporation 10 and cycles 4 give 10/3, about 3.33. With the same inputs,
            // make-up equals evaporation plus blow-down: 13.33 = 10 + 3.33.
            if (evaporationRate != null && cyclesOfConcentration != null && cyclesOfConcentration != 1)
                return new List<double?>() { evaporationRate / (cyclesOfConcentration - 1) };
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates annualized make up
        /// </summary>
        /// <param name="makeUp">The make up</param>
        /// <param name="hoursPerDay">The hours per day</param>
        /// <param name="daysPerYear">The days per year</param>
        /// <returns>Nullable double calculated annualized make up</returns>
        public static List<double?> CalculateAnnualized(double? makeUp, double? hoursPerDay, double? daysPerYear)
        {
            // The rate is scaled to the share of the year and day in operation. Example: rate 10,
            // 365 days and 12 h give 10*365/365*12/24 = 5.
            if (makeUp.HasValue && daysPerYear.HasValue && hoursPerDay.HasValue)
            {
                hoursPerDay = Time.Conversions.Convert(hoursPerDay.Value, Time.Subunit.second, Time.Subunit.hour);
                daysPerYear = Time.Conversions.Convert(daysPerYear.Value, Time.Subunit.second, Time.Subunit.day);
                // Division by 365 happens before multiplying by hours. Both orders give the same
                // value, because the expression is a chain of multiplications and divisions.
                return new List<double?>() { ((makeUp * daysPerYear) / 365 * hoursPerDay) / 24 };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Make up annualized Water cost
        /// </summary>
        /// <param name="calculateMakeUpAnnualized">The calculated make up annualized</param>
        /// <param name="makeUpWaterCost">The  make up water cost</param>
        /// <returns>Nullable double Make up annualized Water cost</returns>
        public static List<double?> CalculateMakeUpAnnualizedWaterCost(double? calculateMakeUpAnnualized, double? makeUpWaterCost)
        {
            if (calculateMakeUpAnnualized.HasValue && makeUpWaterCost.HasValue)
            {
                // The rate is converted from cubic metres per hour to thousand gallons per day, so
                // the cost is applied per day in that unit.
                calculateMakeUpAnnualized = VolumeRate.Conversions.Convert(calculateMakeUpAnnualized.Value, VolumeRate.Subunit.cubic_meter_per_hour, VolumeRate.Subunit.thousand_gallons_per_day);
                makeUpWaterCost = ReciprocalVolume.Conversions.Convert(makeUpWaterCost.Value, ReciprocalVolume.Subunit.reciprocal_gallon, ReciprocalVolume.Subunit.reciprocal_gallon);
                return new List<double?>() { (calculateMakeUpAnnualized * makeUpWaterCost) };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Blow down Annualized Water cost
        /// </summary>
        /// <param name="calculateMakeUpAnnualized">The calculated make up annualized</param>
        /// <param name="calculateBlowDownAnnualized">The calculated blow down annualized</param>
        /// <param name="blowDownWaterCost">The blow down water cost</param>
        /// <param name="evaporationCredits">The evaporation credits</param>
        /// <returns>Nullable double Blow down Annualized Water cost</returns>
        public static List<double?> CalculateBlowDownAnnualizedWaterCost(double? calculateMakeUpAnnualized, double? calculateBlowDownAnnualized, double? blowDownWaterCost, double? evaporationCredits)
        {
            if (calculateMakeUpAnnualized.HasValue && calculateBlowDownAnnualized.HasValue && blowDownWaterCost.HasValue && evaporationCredits.HasValue)
            {
                blowDownWaterCost = ReciprocalVolume.Conversions.Convert(blowDownWaterCost.Value, ReciprocalVolume.Subunit.reciprocal_gallon, ReciprocalVolume.Subunit.reciprocal_gallon); ;
                // When evaporationCredits is exactly 3, the discharge cost is charged on the
                // make-up volume instead of the blow-down volume. Any other value uses blow-down.
                if (evaporationCredits == 3)
                {
                    calculateMakeUpAnnualized = VolumeRate.Conversions.Convert(calculateMakeUpAnnualized.Value, VolumeRate.Subunit.cubic_meter_per_hour, VolumeRate.Subunit.thousand_gallons_per_day);
                    return new List<double?>() { calculateMakeUpAnnualized * blowDownWaterCost };
                }
                calculateBlowDownAnnualized = VolumeRate.Conversions.Convert(calculateBlowDownAnnualized.Value, VolumeRate.Subunit.cubic_meter_per_hour, VolumeRate.Subunit.thousand_gallons_per_day);
                return new List<double?>() { calculateBlowDownAnnualized * blowDownWaterCost };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Savings
        /// </summary>
        /// <param name="currentValue">The current value</param>
        /// <param name="proposedValue">The proposed value</param>
        /// <returns>Nullable double Calculates Savings</returns>
        public static List<double?> CalculateSavings(double? currentValue, double? proposedValue)
        {
            // One present value is enough. A missing side counts as zero, so current 100 and
            // proposed null give 100. Only when both are null is the result [null].
            if (currentValue.HasValue || proposedValue.HasValue)
            {
                return new List<double?>() { currentValue.GetValueOrDefault() - proposedValue.GetValueOrDefault() };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Total Potential Cost Savings
        /// </summary>
        /// <param name="chemicalTreatment">The chemical treatment</param>
        /// <param name="labor">The labor</param>
        /// <param name="maintenance">The maintenance</param>
        /// <param name="miscellaneous">The miscellaneous</param>
        /// <param name="controller">The controller</param>
        /// <param name="miscellaneousCapital">The miscellaneous capital</param>
        /// <returns>Nullable double Calculates Total Potential </returns>
        public static List<double?> CalculateTotalPotentialCost(double? chemicalTreatment, double? labor, double? maintenance, double? miscellaneous, double? controller, double? miscellaneousCapital)
        {
            // Missing components count as zero. The result is [null] only when all six are null.
            if (chemicalTreatment.HasValue || labor.HasValue || maintenance.HasValue || miscellaneous.HasValue || controller.HasValue || miscellaneousCapital.HasValue)
            {
                return new List<double?>() { chemicalTreatment.GetValueOrDefault() + labor.GetValueOrDefault() + maintenance.GetValueOrDefault() + miscellaneous.GetValueOrDefault() + controller.GetValueOrDefault() + miscellaneousCapital.GetValueOrDefault() };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Sub Total Savings
        /// </summary>
        /// <param name="makeupWaterCostSavings">The makeup water cost savings</param>
        /// <param name="dischargeWaterCostSavings">The discharge water cost savings</param>
        /// <param name="energyCostSavings">The energy cost savings</param>
        /// <returns>Nullable double Calculates Sub Total Savings</returns>
        public static List<double?> CalculateSubTotalSavings(double? makeupWaterCostSavings, double? dischargeWaterCostSavings, double? energyCostSavings)
        {
            // There is no null check. If all inputs are null, the result is [0], not [null].
            return new List<double?>() { makeupWaterCostSavings.GetValueOrDefault() + dischargeWaterCostSavings.GetValueOrDefault() + energyCostSavings.GetValueOrDefault() };
        }

        /// <summary>
        /// Calculates Total Savings
        /// </summary>
        /// <param name="subTotalSavings">The sub total savings</param>
        /// <param name="programExpenseSavings">The programExpenseSavings </param>
        /// <returns>Nullable double Calculates Total Savings</returns>
        public static List<double?> CalculateTotalSavings(double? subTotalSavings, double? programExpenseSavings)
        {
            // Same as the subtotal: null inputs count as zero, and the result is always a number.
            return new List<double?>() { subTotalSavings.GetValueOrDefault() + programExpenseSavings.GetValueOrDefault() };
        }

        /// <summary>
        /// Calculates Potential Water Savings
        /// </summary>
        /// <param name="savingsValue">The probable make up or blow down</param>
        /// <param name="annualizedCurrentValue">The current make up or blow down</param>
        /// <returns>Nullable double Calculates Potential Water Savings</returns>
        public static List<double?> CalculateWaterPercent(double? savingsValue, double? annualizedCurrentValue)
        {
            if (savingsValue.HasValue && annualizedCurrentValue.HasValue)
            {
                // A zero current value returns [null] instead of dividing. Example: savings 30 and
                // current 120 give 25.
                if (annualizedCurrentValue != 0)
                    return new List<double?>() { (savingsValue / annualizedCurrentValue) * 100 };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Energy Percantage
        /// </summary>
        /// <param name="currentEnergy">The current energy</param>
        /// <param name="proposedEnergy">The probable energy</param>
        /// <returns>Nullable double Calculates Energy Percantage</returns>
        public static List<double?> CalculatEnergyPercantage(double? currentEnergy, double? proposedEnergy)
        {
            // The result is the reduction as a percentage of current energy. Example: current 200
            // and proposed 150 give 25. A zero current value gives [null].
            if (currentEnergy != null && currentEnergy != 0 && proposedEnergy != null)
                return new List<double?>() { ((currentEnergy - proposedEnergy) / currentEnergy) * 100 };

            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Energy
        /// </summary>
        /// <param name="compressorEnergy">The compressor energy</param>
        /// <param name="energyCost">The energy cost</param>
        /// <returns>Nullable double Calculates Energy</returns>
        public static List<double?> CalculatEnergy(double? compressorEnergy, double? energyCost)
        {
            // The cost must be present and non-zero, because it is the divisor below.
            if (energyCost != null && energyCost != 0 && compressorEnergy != null)
            {
                energyCost = ReciprocalEnergy.Conversions.Convert(energyCost.Value, ReciprocalEnergy.Subunit.reciprocal_kilowatt_hour, ReciprocalEnergy.Subunit.reciprocal_megajoule);
                // Cost divided by the per-unit rate gives energy. The result is then passed
                // through a kilowatt-to-watt conversion for storage.
                return new List<double?>() { Power.Conversions.Convert(compressorEnergy.Value / energyCost.Value, Power.Subunit.kilowatt, Power.Subunit.watt) };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Greenhouse Gas Reduction
        /// </summary>
        /// <param name="energySavings">The energy savings</param>
        /// <returns>Nullable double Calculates Greenhouse Gas Reduction</returns>
        public static List<double?> CalculateGreenhouseGasReduction(double? energySavings)
        {
            if (energySavings.HasValue)
            {
                // Savings are stored in watts and are converted to kilowatts before the factor is
                // applied.
                energySavings = Power.Conversions.Convert(energySavings.Value, Power.Subunit.watt, Power.Subunit.kilowatt);
                return new List<double?>() { energySavings * ENERGYSAVINGS_MULTIPLIER };
            }
            return new List<double?>() { null };
        }

        /// <summary>
        /// Calculates Proposed Cost is less than current cost
        /// </summary>
        /// <param name="value">The value</param>
        /// <param name="toCompare">To Compare</param>
        /// <returns>string Calculates Proposed Cost is less than current cost</returns>
        public static List<string> ProposedLessThanCurrent(double? value, double? toCompare)
        {
            // The comparison is strict. Equal values, or a missing value, give [null] instead of
            // the flag key.
            if (value.HasValue && toCompare.HasValue && value.Value < toCompare.Value)
            {
                // This returns a resource-style key, not display text, so callers compare or
                // translate the string as is.
                return new List<string>() { "ProposedLessThanCurrentHeadPressure"};
            }
            return new List<string>() { null};
        }
    }
}
