/*
 * Computes the separate figures of a heat exchanger total-cost-of-ownership model as independent
 * static calculations over nullable doubles. Most methods return their figures in a list, base
 * figure first and derived figures after it. Most also leave a figure null when any input it needs
 * is missing, so a derived entry stays null whenever the base entry is. Inputs are wrapped in the
 * SI quantity types, built in one subunit and read in another, and the products of those readings
 * are combined. The five value-driver methods pass their potential value through
 * CalculateOMNIRelatedValue, which scales it by a probability level.
 */
using Velrirel.Numerics.SI;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
    /// <summary>
    /// Contains all calculation specific to Heat Exchanger TCO
    /// </summary>
    public static class HeatExchanger
    {
        /// <summary>
        /// For conversion of (Cleaning Cost  * No.Of Cleaning) / 5
        /// </summary>
        private const int NUM_YEARS_FOR_CLEANING_COST = 5;

        /// <summary>
        /// For conversion of 125 percentage/PercentageFactor
        /// </summary>
        private const double CAPITAL_COST_FACTOR = 1.25;

        #region A) Production Related MASS

        /// <summary>
        /// A1) Production Related Financial Impact 
        /// A1.1) Yearly Production (MASS.)
        /// cell-Ref: E67
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateYearlyProduction(double? dailyProductionRate, double? averageYearOperation)
        {
            // Only the operating-days input is checked here; a null daily rate is passed on to the
            // shared annualizing helper unchanged.
            if (averageYearOperation == null)
            {
                // The list still holds one entry, so callers that read index 0 get null rather
                // than an empty list.
                return new List<double?> { null };
            }

            // The operating time is built in days and read back in days before it is handed to the
            // helper.
            return new List<double?>
            {
                Common.Calculations.AnnualizeByDays(
                dailyProductionRate,
                new Time(averageYearOperation.Value, Time.Subunit.day)[Time.Subunit.day])
                    
            };
        }

        /// <summary>
        /// A1.2) Gross Revenue / Day (MASS)
        /// cell-Ref: E68
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateGrossRevenuePerDay(double unitSelect, double? dailyProductionRateMass, double? productPricePerUnitMass, double? dailyProductionRateVolume, double? productPricePerUnitVolume, double? dailyProductionRatePower, double? productPricePerUnitPower)
        {
            // Stays null when unitSelect matches no case or the chosen case lacks an input, so one
            // null entry is returned.
            double? result = null;
            // The cast truncates, so 2.9 selects case 2. Values outside 1 to 3 fall through with
            // no match.
            switch ((int)unitSelect)
            {
                //case MassFlowBase
                case 1:
                    // Only the rate and price for the selected basis are checked; the inputs for
                    // the other bases are ignored and may be null.
                    if (productPricePerUnitMass != null && dailyProductionRateMass != null)
                    {
                        // The daily mass rate times the price per ton gives revenue per day. Each
                        // quantity is read back in the subunit it was built with.
                        result = new MassRate(dailyProductionRateMass.Value, MassRate.Subunit.ton_per_day_metric)[MassRate.Subunit.ton_per_day_metric] *
                                 new ReciprocalMass(productPricePerUnitMass.Value, ReciprocalMass.Subunit.reciprocal_ton_metric)[ReciprocalMass.Subunit.reciprocal_ton_metric];
                    }
                    break;
                // case VolumeFlowBaseCase
                case 2:
                    // Same pattern as the mass case, but for the volume inputs.
                    if (productPricePerUnitVolume != null && dailyProductionRateVolume != null)
                    {
                        // The volume rate and the reciprocal volume are each read back in the
                        // subunit they were constructed with, then multiplied.
                        result = new VolumeRate(dailyProductionRateVolume.Value, VolumeRate.Subunit.liter_per_year)[VolumeRate.Subunit.liter_per_year] *
                                 new ReciprocalVolume(productPricePerUnitVolume.Value, ReciprocalVolume.Subunit.reciprocal_gallon)[ReciprocalVolume.Subunit.reciprocal_gallon];
                    }
                    break;
                // case PowerBaseCase
                case 3:
                    // The power basis needs both the power rate and its energy price.
                    if (productPricePerUnitPower != null && dailyProductionRatePower != null)
                    {
                        // The power in watts is multiplied by the price per joule.
                        result = new Power(dailyProductionRatePower.Value, Power.Subunit.watt)[Power.Subunit.watt] *
                                 new ReciprocalEnergy(productPricePerUnitPower.Value, ReciprocalEnergy.Subunit.reciprocal_joule)[ReciprocalEnergy.Subunit.reciprocal_joule];
                    }
                    break;
            }

            // The result is wrapped in a one-entry list to match the other calculation methods.
            return new List<double?>
            {
                 result
            };
        }

        /// <summary>
        /// A1.3) Chemical Program Cost (Mass)
        /// cell-Ref: E69
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateTotalChemicalProgramCost(double? chemicalProgramCost, double? chemicalCommodityCost)
        {
            var result = new List<double?>();

            // Lifted nullable addition returns null if either cost is null, so the list always
            // holds exactly one entry.
            result.Add(chemicalProgramCost + chemicalCommodityCost);

            return result;
        }

        /// <summary>
        /// A1.4) Cleaning / Repair Costs (Mass)
        /// //cell-Ref: E71
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateCleaningRepairCosts(double? cleaningCost, double? numCleanings)
        {
            var result = new List<double?>();

            // The product is null if either input is null. A cost of 2000 and 3 cleanings gives
            // 6000.
            double? totalProduct = cleaningCost * numCleanings;

            // The total is spread over the fixed five-year span: 6000 / 5 = 1200 per year. The
            // double result keeps the fraction despite the int constant.
            result.Add(totalProduct / NUM_YEARS_FOR_CLEANING_COST);

            return result;
        }

        /// <summary>
        /// A1.5) Maintenance Cost/Year (Mass)
        /// cell-Ref: E72
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateMaintenanceCostTAR(double? noOfHeatExchanger, double? cleaningCostMechChem, double? turnaroundCycleMaintanace)
        {
            // Stays null unless all three inputs are present.
            double? result = null;
            // The cycle length is the divisor below. A zero cycle gives a zero divisor, which
            // double division turns into infinity, or NaN when the numerator is also zero.
            if (turnaroundCycleMaintanace != null && noOfHeatExchanger != null && cleaningCostMechChem != null)
            {
                // The turnaround cycle is entered in days and converted to years next, so the cost
                // comes out per year.
                var turnaroundInterval = new Time(turnaroundCycleMaintanace.Value, Time.Subunit.day);
                // Exchanger count times cost per cleaning, divided by the cycle length in years.
                // For example, 4 exchangers at 5000 each with a one-year cycle give 20000 per
                // year.
                result = (noOfHeatExchanger * cleaningCostMechChem) / turnaroundInterval[Time.Subunit.year];
            }

            return new List<double?>
            {
                result
            };
        }

        /// <summary>
        /// A1.6) Asset Life Cost (Mass)
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateAssetLifeCost(double? capitalCost, double? operatingLifeCurrent, double? operatingLifeProposed)
        {
            // These three values become list entries 0, 1 and 2: the loaded capital cost, then
            // that cost spread over the current life and over the proposed life.
            double? result = null;
            double? result2 = null;
            double? result3 = null;

            // Without a capital cost, every entry of the list stays null.
            if (capitalCost != null)
            {
                // The capital cost is scaled by 1.25, so 1000 becomes 1250.
                result = (capitalCost) * CAPITAL_COST_FACTOR;
            }

            // Both life-based entries depend on the scaled cost, which is why each guard checks
            // result as well as its own life input.
            if (operatingLifeCurrent != null && result != null)
            {
                // Operating life is entered in days and read in years, so result2 is the scaled
                // cost per year of current life.
                var assetYearCurrent = new Time(operatingLifeCurrent.Value, Time.Subunit.day);
                result2 = (result) / assetYearCurrent[Time.Subunit.year];
            }

            // This branch is independent of the current-life branch, so entry 2 can be set while
            // entry 1 is null.
            if (operatingLifeProposed != null && result != null)
            {
                var assetYearProposed = new Time(operatingLifeProposed.Value, Time.Subunit.day);
                result3 = (result) / assetYearProposed[Time.Subunit.year];
            }



            // The list always has three entries in fixed order, nulls included, so callers can
            // read them by position.
            return new List<double?>
            {
                result,
                result2,
                result3,
            };
        }

        #endregion

        #region A) Production Related UNITSELECT

        /// <summary>
        /// A1.2) Production Gross Revenue (UNITSELECT)
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateProductionGrossRevenue(double unitSelect, double? yearlyProductionMass, double? productPricePerUnitMass, double? yearlyProductionVolume, double? productPricePerUnitVolume, double? yearlyProductionPower, double? productPricePerUnitPower, double? productionIncreaseProposed)
        {
            // Entry 0 is the revenue for the selected basis. Entry 1 is that revenue raised by the
            // proposed production increase.
            double? result = null;

            double? intermediateValue = null;

            // As in the per-day revenue, the cast truncates, and a value other than 1 to 3 leaves
            // both entries null.
            switch ((int)unitSelect)
            {
                //case MassFlowBase
                case 1:
                    if (yearlyProductionMass != null && productPricePerUnitMass != null)
                    {
                        // The production rate is built as tons per day and read as tons per year,
                        // so the product with the price per ton is yearly revenue.
                        result = new MassRate(yearlyProductionMass.Value, MassRate.Subunit.ton_per_day_metric)[MassRate.Subunit.ton_per_year_metric] * new ReciprocalMass(productPricePerUnitMass.Value, ReciprocalMass.Subunit.reciprocal_ton_metric)[ReciprocalMass.Subunit.reciprocal_ton_metric];

                    }
                    break;
                // case VolumeFlowBaseCase
                case 2:
                    if (yearlyProductionVolume != null && productPricePerUnitVolume != null)
                    {
                        // The rate is built in litres per year and read in gallons per year, so it
                        // matches the price per gallon.
                        result = new VolumeRate(yearlyProductionVolume.Value, VolumeRate.Subunit.liter_per_year)[VolumeRate.Subunit.gallon_per_year] * new ReciprocalVolume(productPricePerUnitVolume.Value, ReciprocalVolume.Subunit.reciprocal_gallon)[ReciprocalVolume.Subunit.reciprocal_gallon];

                    }
                    break;
                // case PowerBaseCase
                case 3:
                    if (yearlyProductionPower != null && productPricePerUnitPower != null)
                    {
                        result = new Power(yearlyProductionPower.Value, Power.Subunit.watt)[Power.Subunit.ton_coal_equivalent_per_year] * new ReciprocalEnergy(productPricePerUnitPower.Value, ReciprocalEnergy.Subunit.reciprocal_joule)[ReciprocalEnergy.Subunit.reciprocal_ton_coal_equivalent];
                        
                        result = (yearlyProductionPower * productPricePerUnitPower);
                    }
                    break;
            }

            // The increased figure needs both the base revenue and the increase. A missing
            // increase leaves entry 1 null while entry 0 keeps its value.
            if (result != null && productionIncreaseProposed != null)
            {
                var productionIncrease = new Percentage(productionIncreaseProposed.Value, Percentage.Subunit.percent);
                // The base revenue is multiplied by one plus the increase, as read from the
                // Percentage quantity in its percent subunit.
                intermediateValue = result * (1 + productionIncrease[Percentage.Subunit.percent]);
            }

            // Two entries, in order: the current revenue, then the proposed revenue.
            return new List<double?>
            {
                result,
                intermediateValue
            };
        }

        #endregion

        #region B) Asset Life Loss Avoidance Related
        /// <summary>
        /// B1) Total Gross Revenue Loss Avoidance (UNITSELECT)
        /// cell-Ref: E95
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateTotalGrossRevenueLossAvoidance(double? daysOfTurnaround, double? turnaroundCycle, double? grossRevenuePerDay)
        {
            double? result = null;

            // All three inputs are required, otherwise the single entry is null.
            if (daysOfTurnaround != null && turnaroundCycle != null && grossRevenuePerDay != null)
            {
                // The outage length stays in days, so multiplying it by daily revenue gives the
                // revenue lost in one turnaround.
                var turnaroundDays = new Time(daysOfTurnaround.Value, Time.Subunit.day)[Time.Subunit.day];
                var turnaroundCycleTime = new Time(turnaroundCycle.Value, Time.Subunit.day);
                // Dividing by the cycle length in years gives the yearly loss. A 10-day outage at
                // 50000 per day on a two-year cycle gives 500000 / 2 = 250000 per year.
                result = (turnaroundDays * grossRevenuePerDay) / turnaroundCycleTime[Time.Subunit.year];
            }

            return new List<double?>
            {
                result
            };
        }



        /// <summary>
        /// B2) Impact on Emissions Related
        /// Energy Consumption USD
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateEnergyConsumption(double unitSelect, double? yearlyProductionMass, double? energyFactorMassCurrent, double? yearlyProductionVolume, double? energyFactorVolumeCurrent, double? yearlyProductionPower, double? energyFactorPowerCurrent, double? energyCostCurrent, double? energyReductionProposed)
        {
            // Entry 0 is the current energy cost for the selected basis, and entry 1 is that cost
            // after the proposed reduction.
            double? result = null;

            double? intermediateValue = null;

            switch ((int)unitSelect)
            {
                //case MassFlowBase
                case 1:
                    // Each basis needs its production figure, its energy factor and the shared
                    // energy cost. Inputs for the other bases are not read.
                    if (yearlyProductionMass != null && energyFactorMassCurrent != null && energyCostCurrent != null)
                    {
                        // Production as kilograms per year, times energy per ton, times cost per
                        // kilowatt-hour, gives a yearly energy cost.
                        result = new MassRate(yearlyProductionMass.Value, MassRate.Subunit.ton_per_day_metric)[MassRate.Subunit.kilogram_per_year] * new SpecificEnthalpy(energyFactorMassCurrent.Value, SpecificEnthalpy.Subunit.joule_per_kilogram)[SpecificEnthalpy.Subunit.kilojoule_per_ton_metric] * new ReciprocalEnergy(energyCostCurrent.Value, ReciprocalEnergy.Subunit.reciprocal_joule)[ReciprocalEnergy.Subunit.reciprocal_kilowatt_hour];
                    }
                    break;
                // case VolumeFlowBaseCase
                case 2:
                    if (yearlyProductionVolume != null && energyFactorVolumeCurrent != null && energyCostCurrent != null)
                    {
                        // The volume rate is read per minute and the energy density per litre
                        // before both are multiplied by the cost per kilowatt-hour.
                        result = new VolumeRate(yearlyProductionVolume.Value, VolumeRate.Subunit.liter_per_year)[VolumeRate.Subunit.liter_per_minute] * new EnergyDensity(energyFactorVolumeCurrent.Value, EnergyDensity.Subunit.joule_per_cubic_meter)[EnergyDensity.Subunit.kilojoule_per_liter] * new ReciprocalEnergy(energyCostCurrent.Value, ReciprocalEnergy.Subunit.reciprocal_joule)[ReciprocalEnergy.Subunit.reciprocal_kilowatt_hour];
                    }
                    break;
                // case PowerBaseCase
                case 3:
                    if (yearlyProductionPower != null && energyFactorPowerCurrent != null && energyCostCurrent != null)
                    {
                        // The power rate, the efficiency factor and the energy cost are each
                        // converted to the subunits shown before being multiplied.
                        result = new Power(yearlyProductionPower.Value, Power.Subunit.watt)[Power.Subunit.ton_coal_equivalent_per_year] * new Efficiency(energyFactorPowerCurrent.Value, Efficiency.Subunit.joule_per_joule)[Efficiency.Subunit.Btu_IT_per_watt_hour] * new ReciprocalEnergy(energyCostCurrent.Value, ReciprocalEnergy.Subunit.reciprocal_joule)[ReciprocalEnergy.Subunit.reciprocal_kilowatt_hour];
                    }
                    break;
            }

            // The reduced cost is computed only when a current cost exists, so entry 1 is null
            // whenever entry 0 is.
            if (result != null && energyReductionProposed != null)
            {
                var energyReduction = new Percentage(energyReductionProposed.Value, Percentage.Subunit.percent);
                // Unlike the production increase, the reduction is subtracted from one, so a
                // larger reduction gives a lower proposed cost.
                intermediateValue = result * (1 - energyReduction[Percentage.Subunit.percent]);
            }

            // Order is current cost, then proposed cost.
            return new List<double?>
            {
                result,
                intermediateValue
            };

        }

        #endregion

        #region Sub-Saver Value Driver
        /// <summary>
        /// Water Severe Current
        /// cell-Ref: E169
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateWaterSeving(double? recirculationRateCurrent, double? evaporationFCurrent, double? deltaTCurrent, double? cyclesCurrent, double? cyclesProposed)
        {
            // Three entries are returned: the base water figure, then that figure divided by the
            // current cycles minus one and by the proposed cycles minus one.
            double? result = null;
            double? result2 = null;
            double? result3 = null;

            // The base figure needs the recirculation rate, the evaporation factor and the
            // temperature difference.
            if (recirculationRateCurrent != null && evaporationFCurrent != null && deltaTCurrent != null)
            {
                var evaporationFactorCurrent = new Percentage(evaporationFCurrent.Value, Percentage.Subunit.percent);
                var recirculationFCurrent = new VolumeRate(recirculationRateCurrent.Value, VolumeRate.Subunit.liter_per_year);
                // The temperature difference is built in kelvin and read below in the Fahrenheit
                // subunit.
                var deltatCurrent = new TemperatureInterval(deltaTCurrent.Value, TemperatureInterval.Subunit.kelvin);

                result = (recirculationFCurrent[VolumeRate.Subunit.liter_per_year] * (evaporationFactorCurrent[Percentage.Subunit.percent] / 10) *
                          (deltatCurrent[TemperatureInterval.Subunit.Fahrenheit]));

            }

            // Cycles of 1 make the divisor zero, which double division turns into infinity, or NaN
            // if the base figure is zero. Cycles below 1 give a negative divisor.
            if (result != null && cyclesCurrent != null)
            {
                // For example, a base of 900 with 4 current cycles gives 900 / 3 = 300.
                result2 = (result / (cyclesCurrent - 1));
            }

            // The proposed entry is computed the same way, independently of the current one.
            if (result != null && cyclesProposed != null)
            {
                result3 = (result / (cyclesProposed - 1));
            }

            return new List<double?>
            {
                result,
                result2,
                result3,
            };

        }

        /// <summary>
        /// Potential OMNI Related Value
        /// </summary>
        /// <returns>Potential OMNI</returns>       
        public static List<double?> CalculatePotentialOMNIReletedValue(double? currentValue, double? proposedValue, double? probabilityFactor)
        {
            // Entry 0 is the current value minus the proposed value, and entry 1 is that
            // difference weighted by the probability level.
            double? result = null;

            double? result2 = null;
            
            if (currentValue != null && proposedValue != null)
            {
                // A positive result means the proposed value is lower than the current one.
                result = (currentValue) - (proposedValue);
            }

            // The null check on the factor comes before the call because the weighting method
            // reads the factor's Value directly.
            if (result != null && probabilityFactor != null)
            {
                result2 = CalculateOMNIRelatedValue(result, probabilityFactor);
            }

            return new List<double?>
            {
                result,
                result2
            };
        }

        /// <summary>
        /// Value Driver omni (Water saving)
        /// cell-Ref: E168
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateVSWaterSaving(double? makeupWaterCostCurrent, double? sewerWaterCostCurrent, double? blowdownCurrent, double? blowdownProposed, double? waterProbabilityFactor, double? averageYearOperation)
        {
            // Entry 0 is the yearly water-cost saving, and entry 1 is that saving weighted by
            // probability.
            double? result = null;

            double? result2 = null;

            // Every input except the probability factor must be present for the saving to be
            // computed.
            if (makeupWaterCostCurrent != null && sewerWaterCostCurrent != null && blowdownCurrent != null && blowdownProposed != null && averageYearOperation != null)
            {

                var makeupWaterCost = new ReciprocalVolume(makeupWaterCostCurrent.Value, ReciprocalVolume.Subunit.reciprocal_gallon);
                var sewerWaterCost = new ReciprocalVolume(sewerWaterCostCurrent.Value, ReciprocalVolume.Subunit.reciprocal_gallon);
                var blowdownProposedValue = new VolumeRate(blowdownProposed.Value, VolumeRate.Subunit.liter_per_year);
                var blowdownCurrentValue = new VolumeRate(blowdownCurrent.Value, VolumeRate.Subunit.liter_per_year);
                // Operating time is entered in days and read below in hours.
                var averageOperationDay = new Time(averageYearOperation.Value, Time.Subunit.day);

                // Each blowdown rate, read per minute, is multiplied by 60 and the operating hours
                // to give litres, and dividing by 1000 gives cubic metres. For example, 10 and 4
                // litres per minute over 8000 hours give (4800000 − 1920000) / 1000 = 2880, which
                // is then multiplied by the summed makeup and sewer costs per cubic metre.
                result = (((blowdownCurrentValue[VolumeRate.Subunit.liter_per_minute] * 60 * averageOperationDay[Time.Subunit.hour]) - (blowdownProposedValue[VolumeRate.Subunit.liter_per_minute] * 60 * averageOperationDay[Time.Subunit.hour])) / 1000) *
                          (makeupWaterCost[ReciprocalVolume.Subunit.reciprocal_cubic_meter] + sewerWaterCost[ReciprocalVolume.Subunit.reciprocal_cubic_meter]);
            }

            // Without a probability factor, the saving is still returned in entry 0 and entry 1 is
            // null.
            if (result != null && waterProbabilityFactor != null)
            {
                result2 = CalculateOMNIRelatedValue(result, waterProbabilityFactor);
            }

            return new List<double?>
            {
                result,
                result2
            };
        }

        /// <summary>
        /// Value Driver omni (Production Increase)
        /// cell-Ref: E184
        /// </summary>
        /// <returns>List<double?></returns>       
        public static List<double?> CalculateVSProductionIncrease(double? productionGrossRevCurrent, double? productionGrossRevProposed, double? prodIncProbabilityFactor)
        {
            double? result = null;
            double? result2 = null;

            if (productionGrossRevCurrent != null && productionGrossRevProposed != null)
            {
                // The subtraction runs proposed minus current, the reverse of the generic
                // potential-value method, so an increase in revenue gives a positive value.
                result = (productionGrossRevProposed) - (productionGrossRevCurrent);
            }

            if (result != null && prodIncProbabilityFactor != null)
            {
                result2 = CalculateOMNIRelatedValue(result, prodIncProbabilityFactor);
            }

            return new List<double?>
            {
                result,
                result2
            };
        }

        /// <summary>
        /// Value Driver omni (Production Loss  Unscheduled)
        /// cell-Ref: E186
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateVSProdLossUnsch(double? grossRevenuePerDay, double? daysToCleanCurrent, double? prodLossUnschProbabilityFactor)
        {
            double? result = null;
            double? result2 = null;

            if (grossRevenuePerDay != null && daysToCleanCurrent != null)
            {
                // Daily revenue times days spent cleaning gives the revenue lost, for example 5000
                // × 3 = 15000.
                result = (grossRevenuePerDay) * (daysToCleanCurrent);
            }

            if (result != null && prodLossUnschProbabilityFactor != null)
            {
                result2 = CalculateOMNIRelatedValue(result, prodLossUnschProbabilityFactor);
            }

            return new List<double?>
            {
                result,
                result2
            };
        }

        /// <summary>
        /// Value Driver omni (Production Loss / Load Reduction)
        /// cell-Ref: E187
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateVSProdLossLoadRed(double? grossRevenuePerDay, double? loadReductionCurrent, double? loadReductionDaysCurrent, double? prodLossLoadRedProbabilityFactor)
        {
            double? result = null;
            double? result2 = null;

            if (grossRevenuePerDay != null && loadReductionCurrent != null && loadReductionDaysCurrent != null)
            {
                // The load reduction is entered as a whole-number percent and divided by 100 here,
                // so 25 becomes 0.25.
                var loadRedPercentage = (loadReductionCurrent) / 100;

                // For example, 10000 per day over 4 days at 25 percent gives 40000 × 0.25 = 10000.
                result = (grossRevenuePerDay * loadReductionDaysCurrent) * (loadRedPercentage);
            }


            if (result != null && prodLossLoadRedProbabilityFactor != null)
            {
                result2 = CalculateOMNIRelatedValue(result, prodLossLoadRedProbabilityFactor);
            }

            return new List<double?>
            {
                result,
                result2
            };
        }

        /// <summary>
        /// Value Driver omni (Production Loadration Related)
        /// cell-Ref: E188
        /// </summary>
        /// <returns>double?</returns>       
        public static double? CalculateOMNIRelatedValue(double? PotentialValue, double? ProbabilityFactor)
        {
            // Stays null when the factor maps to no level.
            double? result = null;
            // The cast truncates, so 3.7 selects level 3. A level outside 1 to 5 returns null. A
            // null factor makes .Value throw InvalidOperationException; the callers in this class
            // check for null first.
            switch ((int)ProbabilityFactor.Value)
            {
                // Level 1 always yields zero for a non-null value, and a null potential value
                // stays null.
                case 1: //OMNI Probability: None
                    result = (PotentialValue) * (0);
                    break;
                case 2: //OMNI Probability: 25%
                    result = (PotentialValue) * (0.25);
                    break;
                case 3: //OMNI Probability: 50%
                    // For example, a potential value of 1000 at level 3 gives 500.
                    result = (PotentialValue) * (0.50);
                    break;
                case 4: //OMNI Probability: 75%
                    result = (PotentialValue) * (0.75);
                    break;
                case 5: //OMNI Probability: 100%
                    result = (PotentialValue) * (1);
                    break;
            }

            // The single nullable value is returned without a list wrapper, unlike the other
            // calculation methods.
            return result;
        }
        #endregion

        #region Others
        /// <summary>
        /// Saved Water
        /// cell-Ref: E256
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateSavedWater(double? blowdownCurrent, double? blowdownProposed)
        {
            double? result = null;

            // Both blowdown rates are required, otherwise the single entry is null.
            if (blowdownCurrent != null && blowdownProposed != null)
            {
                var blowdownCurrentProposed = new VolumeRate(blowdownProposed.Value, VolumeRate.Subunit.liter_per_year);
                var blowdownCurrentCurrent = new VolumeRate(blowdownCurrent.Value, VolumeRate.Subunit.liter_per_year);

                // Both rates are read in cubic metres per year before subtracting, so the
                // difference is in one common subunit.
                var savedWater = blowdownCurrentCurrent[VolumeRate.Subunit.cubic_meter_per_year] - blowdownCurrentProposed[VolumeRate.Subunit.cubic_meter_per_year];
                // The difference is wrapped again so it can be read back in litres per year, the
                // subunit the inputs were built in.
                var saveWaterValue = new VolumeRate(savedWater, VolumeRate.Subunit.cubic_meter_per_year);

                result = saveWaterValue[VolumeRate.Subunit.liter_per_year];
            }

            return new List<double?>
            {
                result
            };
        }

        /// <summary>
        /// Saved Energy
        /// cell-Ref: E281
        /// </summary>
        /// <returns>List<double?></returns>
        public static List<double?> CalculateSavedEnergy(double? energyConsumptionCurrent, double? energyConsumptionProposed, double? energyCostCurrent)
        {
            double? result = null;

            // All three inputs are required. A current energy cost of zero makes the divisor zero,
            // giving infinity or NaN.
            if (energyConsumptionCurrent != null && energyConsumptionProposed != null && energyCostCurrent != null)
            {
                var eneryCostCurrent = new ReciprocalEnergy(energyCostCurrent.Value, ReciprocalEnergy.Subunit.reciprocal_joule);

                // The consumption difference is divided by the energy cost read per kilowatt-hour.
                result = (energyConsumptionCurrent - energyConsumptionProposed) / eneryCostCurrent[ReciprocalEnergy.Subunit.reciprocal_kilowatt_hour];

                // The quotient is wrapped as a power in watts and read back in watts before it is
                // returned.
                result = new Power(result.Value, Power.Subunit.watt)[Power.Subunit.watt];
            }

            return new List<double?>
            {
                result

            };
        }

        #endregion
    }
}
