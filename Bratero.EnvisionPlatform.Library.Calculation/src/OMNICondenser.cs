/*
 * Computes yearly cost and value figures for a condenser study from nullable inputs. Most methods
 * wrap values as Velrirel.Numerics.SI quantities, building each in one subunit and reading it back
 * in another. Each public method returns a List<double?> whose entries have fixed positions; an
 * entry stays null when any input it needs is null. The value-style methods first compute a raw
 * yearly figure and then pass it to CalculateCondenserValue, which scales it by a weight chosen
 * from a 1–5 level. No state is kept between calls, and one method's results, such as the two
 * blowdown rates of CalculateWaterSeving, can be passed as inputs to another, such as
 * CalculateVSWaterSaving.
 */
using System.Collections.Generic;
using Velrirel.Numerics.SI;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco
{
    /// <summary>
    /// Holds only constants, so each result depends on the arguments, these constants and the unit
    /// library's conversions, and the methods can be called in any order.
    /// </summary>
    public static class OMNICondenser
    {
        /// <summary>
        /// Divisor in CalculateDailyProductionRate, applied after the operating time has been read
        /// back in days.
        /// </summary>
        private const double NUM_HOURS = 24.0;
        /// <summary>
        /// Divisor shared by CalculateVSWaterSaving, CalculateVSEnergySaving and
        /// CalculateBackPressCost, applied once to each method's product.
        /// </summary>
        private const double NUM_MWD = 1E3;
        /// <summary>
        /// CalculateCleaningRepairCosts divides the yearly cleaning total by this count; although
        /// it is an int, the division is still done in double because the dividend is double?.
        /// </summary>
        private const int NUM_YEARS_FOR_CLEANING_COST = 5;
        /// <summary>
        /// Multiplier applied to the retube cost before it is spread over the years between
        /// retubes, so a cost of 800,000 becomes 1,000,000.
        /// </summary>
        private const double CAPITAL_COST_FACTOR = 1.25;

        /// <summary>
        /// Returns a one-entry list holding the daily production rate, or null when any of the
        /// three inputs is null.
        /// </summary>
        public static List<double?> CalculateDailyProductionRate(double? steamTurbineOPCapacity, double? avgOPHrsPerDay, double? capacityFactor)
        {
            var dailyProductionRateGeneric = default(double?);
            if (steamTurbineOPCapacity != null && avgOPHrsPerDay != null && capacityFactor != null)
            {
                // The hours value is wrapped as a Time in seconds and read back in days on the
                // line below, so its scaling comes from the library's second-to-day conversion
                // rather than from a factor written here.
                var hrsPerDay = new Time((double)avgOPHrsPerDay, Time.Subunit.second);
                var capacityFactorPercentage = new Percentage((double)capacityFactor, Percentage.Subunit.percent);
                // The capacity is multiplied by the time read in days and divided by NUM_HOURS;
                // the arithmetic is lifted over double?, so the result stays nullable even though
                // every operand is non-null here.
                var dailyProductionRateGeneric1 = steamTurbineOPCapacity * hrsPerDay[Time.Subunit.day] / NUM_HOURS;
                // The capacity factor is built and read in the same percent subunit, so it
                // multiplies in unchanged: 90 multiplies the rate by 90.
                dailyProductionRateGeneric = dailyProductionRateGeneric1 * capacityFactorPercentage[Percentage.Subunit.percent];
            }
            return new List<double?> { dailyProductionRateGeneric };
        }

        /// <summary>
        /// Returns a one-entry list with selling price minus production cost, for example 60 − 45 =
        /// 15. The entry is null if either price is null, and it is negative when cost exceeds
        /// price.
        /// </summary>
        public static List<double?> CalculateAverageRevenue(double? averagePowerSellingPrice, double? averagePowerProductionCost)
        {
            double? averageRevenue = default(double?);
            if (averagePowerSellingPrice != null && averagePowerProductionCost != null)
            {
                averageRevenue = averagePowerSellingPrice - averagePowerProductionCost;
            }

            return new List<double?> { averageRevenue };
        }

        /// <summary>
        /// Returns a one-entry list holding the daily rate times the operating time read in years,
        /// or null if either input is null.
        /// </summary>
        public static List<double?> CalculateYearlyProductionPerYear(double? dailyProdRate, double? avgOpDaysPerYear)
        {
            double? yearlyProdPerYear = default(double?);
            if (dailyProdRate != null && avgOpDaysPerYear != null)
            {
                // Power is built and read in watts, so the daily rate passes through unchanged;
                // only the days value is rescaled, from seconds to years, by the library.
                var val1 = new Velrirel.Numerics.SI.Power((double)dailyProdRate, Velrirel.Numerics.SI.Power.Subunit.watt);

                Time days = new Time((double)avgOpDaysPerYear, Time.Subunit.second);

                yearlyProdPerYear = val1[Power.Subunit.watt] * days[Time.Subunit.year];
            }

            return new List<double?> { yearlyProdPerYear };
        }

        /// <summary>
        /// Returns a one-entry list with the daily production rate times the capacity factor as a
        /// ratio times the average revenue, or null if any input is null.
        /// </summary>
        public static List<double?> CalculateRevenuePerDay(double? averageRevenue, double? capacityFactor, double? dailyProductionRateGeneric)
        {
            var revenuePerMWDay = default(double?);
            if (averageRevenue != null && capacityFactor != null && dailyProductionRateGeneric != null)
            {
                // Unlike in CalculateDailyProductionRate, the capacity factor here is built and
                // read as a ratio. A value of 0.9 is therefore used as 0.9, and a value of 90
                // multiplies the result by 90, so callers must pass the scale this method expects.
                var percentage = new Percentage((double)capacityFactor, Percentage.Subunit.ratio);

                // Wrapping the revenue as a Power in watts and reading watts back leaves it
                // unchanged.
                var val1 = new Power((double)averageRevenue, Power.Subunit.watt);

                revenuePerMWDay = (dailyProductionRateGeneric) * percentage[Percentage.Subunit.ratio] * val1[Power.Subunit.watt];
            }
            return new List<double?> { revenuePerMWDay };
        }

        /// <summary>
        /// Cals the chem cost.
        /// </summary>
        /// <param name="chemicalProgramCost">The chem prog current.</param>
        /// <param name="chemicalCommodityCost">The chem comm current.</param>
        public static List<double?> CalculateTotalChemicalProgramCost(double? chemicalProgramCost, double? chemicalCommodityCost)
        {
            // Lifted addition makes the single entry null if either cost is null; otherwise, for
            // example, 12,000 + 8,000 gives 20,000.
            return new List<double?> { (chemicalProgramCost + chemicalCommodityCost) };
        }

        /// <summary>
        /// Cals the costs ytd.
        /// </summary>
        /// <param name="cleaningCost">The clean cost per event.</param>
        /// <param name="numCleanings">The num cleans per year.</param>
        public static List<double?> CalculateCleaningRepairCosts(double? cleaningCost, double? numCleanings)
        {
            // Cost per cleaning times cleanings per year, null if either is null; for example,
            // 10,000 × 2 = 20,000.
            var cleaningPerYear = (cleaningCost * numCleanings);
            // Dividing by NUM_YEARS_FOR_CLEANING_COST spreads that total over five years, so
            // 20,000 gives 4,000.
            return new List<double?> { cleaningPerYear / NUM_YEARS_FOR_CLEANING_COST };
        }

        /// <summary>
        /// Cals the retube current.
        /// </summary>
        /// <param name="retubeCost">The retube cost.</param>
        /// <param name="yearsBetwRetubeCurrent">The years betw retube current.</param>
        /// <param name="yearsBetwRetubeProposed">The years betw retube proposed.</param>
        public static List<double?> CalculateRetubeCost(double? retubeCost, double? yearsBetwRetubeCurrent, double? yearsBetwRetubeProposed)
        {
            // The three outputs, in order, are the capital retube cost, that cost per current
            // interval and that cost per proposed interval; each stays null if its own inputs are
            // missing.
            var retubeCostVal1 = default(double?);
            var retubeCostValCurrent = default(double?);
            var retubeCostValProposed = default(double?);
            if (retubeCost != null)
            {
                // Scaling by CAPITAL_COST_FACTOR comes first because both annual figures divide
                // this scaled value, not the raw cost.
                retubeCostVal1 = retubeCost * CAPITAL_COST_FACTOR;
            }

            // The current and proposed blocks are independent, so a null interval leaves only its
            // own entry null.
            if (yearsBetwRetubeCurrent != null && retubeCostVal1 != null)
            {
                // The interval is wrapped in seconds and read in years, so the divisor is the
                // library's seconds-to-years conversion of the input. A reading of zero gives
                // Infinity, because double division does not throw.
                var yearsBetwRetubeCurrentVal1 = new Time((double)yearsBetwRetubeCurrent, Time.Subunit.second);
                retubeCostValCurrent = retubeCostVal1 / yearsBetwRetubeCurrentVal1[Time.Subunit.year];
            }

            if (yearsBetwRetubeProposed != null && retubeCostVal1 != null)
            {
                var yearsBetwRetubeProposedVal1 = new Time((double)yearsBetwRetubeProposed, Time.Subunit.second);
                // Same division as for the current interval, so equal intervals give equal
                // entries, and a longer proposed interval gives a smaller yearly cost.
                retubeCostValProposed = retubeCostVal1 / yearsBetwRetubeProposedVal1[Time.Subunit.year];
            }

            return new List<double?> { retubeCostVal1, retubeCostValCurrent, retubeCostValProposed };
        }

        /// <summary>
        /// Cals the derate current.
        /// </summary>
        /// <param name="mwDerateCond">The mw derate cond.</param>
        /// <param name="avgOPHrsPerDay">The average op HRS per day.</param>
        public static List<double?> CalculateDeratingMWLoss(double? mwDerateCond, double? avgOPHrsPerDay)
        {
            // Returns one entry: the derate amount times the operating time read in hours, or null
            // if either input is null.
            double? mwLossPerEvent = default(double?);
            if (mwDerateCond != null && avgOPHrsPerDay != null)
            {
                // The Time is built in seconds and read in hours, while the Energy is built and
                // read in joules, so only the hours value is rescaled by the library.
                var avghrsPerDay = new Time((double)avgOPHrsPerDay, Time.Subunit.second);

                var mwDerate = new Energy((double)mwDerateCond, Energy.Subunit.joule);

                mwLossPerEvent = mwDerate[Energy.Subunit.joule] * avghrsPerDay[Time.Subunit.hour];
            }

            return new List<double?> { mwLossPerEvent };
        }

        /// <summary>
        /// Returns two entries: the lost amount and its weighted value. The second needs the first,
        /// so a null outage time or capacity leaves both entries null.
        /// </summary>
        public static List<double?> CalculateForcedOutage(double? outageHrsPerEvent, double? steamTurbineOPCapacity, double? weightedAverage)
        {
            var mwLostPerYear = default(double?);
            var outageValCurrent = default(double?);
            if (outageHrsPerEvent != null && steamTurbineOPCapacity != null)
            {
                var outageHrsPerYear = new Time((double)outageHrsPerEvent, Time.Subunit.second);
                var steamTurbineOPCapacity1 = new Energy((double)steamTurbineOPCapacity, Energy.Subunit.joule);

                // The capacity passes through unchanged in joules and is multiplied by the outage
                // time read in days.
                mwLostPerYear = steamTurbineOPCapacity1[Energy.Subunit.joule] * outageHrsPerYear[Time.Subunit.day];
            }

            // The lost amount is rewrapped as a Power in watts and read in megawatts, and the
            // weighting is read per gigawatt day, so the library rescales both before they are
            // multiplied.
            if (weightedAverage != null && mwLostPerYear != null)
            {
                var forcedOutageRiskVal = new ReciprocalEnergy((double)weightedAverage, ReciprocalEnergy.Subunit.reciprocal_joule);
                var mwLostPerYearVal = new Power((double)mwLostPerYear, Power.Subunit.watt);

                outageValCurrent = mwLostPerYearVal[Power.Subunit.megawatt] * forcedOutageRiskVal[ReciprocalEnergy.Subunit.reciprocal_gigawatt_day];
            }

            return new List<double?> { mwLostPerYear, outageValCurrent };
        }

        /// <summary>
        /// Cals the water seving.
        /// </summary>
        /// <param name="recirculationRateCurrent">The recirculation rate current.</param>
        /// <param name="evaporationFCurrent">The evaporation f current.</param>
        /// <param name="deltaTCurrent">The delta t current.</param>
        /// <param name="cyclesCurrent">The cycles current.</param>
        /// <param name="cyclesProposed">The cycles proposed.</param>
        public static List<double?> CalculateWaterSeving(double? recirculationRateCurrent,
                                                    double? evaporationFCurrent,
                                                        double? deltaTCurrent,
                                                        double? cyclesCurrent,
                                                        double? cyclesProposed)
        {

            // The three entries, in order, are the make-up water rate, the current blowdown and
            // the proposed blowdown. Both blowdowns derive from the make-up rate, so a null
            // make-up rate leaves all three null.
            double? calculatedMakeUpWaterRateCurrentM3PerSecond = default(double?);
            double? currentSysBlowDownM3PerSecond = default(double?);
            double? proposedSysBlowDownM3PerSecond = default(double?);
            if (recirculationRateCurrent != null && evaporationFCurrent != null && deltaTCurrent != null)
            {
                var valEvaporationFCurrent = new Percentage((double)evaporationFCurrent, Percentage.Subunit.ratio);
                var valRecirculationRateCurrent = new VolumeRate((double)recirculationRateCurrent, VolumeRate.Subunit.liter_per_second);
                var valDeltaTCurrent = new TemperatureInterval((double)deltaTCurrent, TemperatureInterval.Subunit.kelvin);
                // The make-up rate is the recirculation rate times the evaporation value read in
                // percent and divided by 10, times the temperature difference. The evaporation
                // value is built as a ratio, so its percent reading comes from the library. A
                // kelvin interval and a Celsius interval have the same size, so the temperature
                // difference enters unchanged.
                calculatedMakeUpWaterRateCurrentM3PerSecond = valRecirculationRateCurrent[VolumeRate.Subunit.liter_per_second] * (valEvaporationFCurrent[Percentage.Subunit.percent] / 10) * valDeltaTCurrent[TemperatureInterval.Subunit.Celsius];
            }

            if (calculatedMakeUpWaterRateCurrentM3PerSecond != null && cyclesCurrent != null)
            {
                double? currentSysBlowDownM3PerSecondVal0 = calculatedMakeUpWaterRateCurrentM3PerSecond;
                double? currentSysBlowDownM3PerSecondVal1 = cyclesCurrent;
                var currentSysBlowDownM3PerSecondVal2 = 1;
                // Blowdown equals make-up divided by cycles minus one, so a make-up of 12 with 4
                // cycles gives 12 / 3 = 4. Cycles of exactly 1 divide by zero and yield Infinity,
                // or NaN for a zero make-up, rather than an exception.
                var currentSysBlowDownM3PerSecondValCalAdd = currentSysBlowDownM3PerSecondVal1 - currentSysBlowDownM3PerSecondVal2;
                if (currentSysBlowDownM3PerSecondVal0 != null && currentSysBlowDownM3PerSecondValCalAdd != null)
                {
                    currentSysBlowDownM3PerSecond =
                        currentSysBlowDownM3PerSecondVal0 / currentSysBlowDownM3PerSecondValCalAdd;
                }
            }
            if (calculatedMakeUpWaterRateCurrentM3PerSecond != null && cyclesProposed != null)
            {
                var proposedSysBlowDownM3PerSecondVal0 = calculatedMakeUpWaterRateCurrentM3PerSecond;
                double? proposedSysBlowDownM3PerSecondVal1 = cyclesProposed;
                var proposedSysBlowDownM3PerSecondVal2 = 1;
                // The proposed blowdown uses the same make-up rate with the proposed cycles, so
                // higher cycles give a smaller blowdown: 12 / (6 − 1) = 2.4.
                var proposedSysBlowDownM3PerSecondValSubAdd = proposedSysBlowDownM3PerSecondVal1 - proposedSysBlowDownM3PerSecondVal2;
                if (proposedSysBlowDownM3PerSecondVal0 != null && proposedSysBlowDownM3PerSecondValSubAdd != null)
                {
                    proposedSysBlowDownM3PerSecond = proposedSysBlowDownM3PerSecondVal0 / proposedSysBlowDownM3PerSecondValSubAdd;
                }
            }

            return new List<double?> { calculatedMakeUpWaterRateCurrentM3PerSecond, currentSysBlowDownM3PerSecond,
                                        proposedSysBlowDownM3PerSecond };
        }

        /// <summary>
        /// Cals the prdctvty retube.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="proposedValue">The proposed value.</param>
        /// <param name="probabilityFactor">The risk.</param>
        public static List<double?> CalculatePotentialOMNIReletedValue(double? currentValue, double? proposedValue, double? probabilityFactor)
        {
            // Returns two entries: current minus proposed value, and that difference weighted by
            // the factor.
            double? potentialYearlyValue = default(double?);
            double? vsPrdctyvProbability = default(double?);

            if (currentValue != null && proposedValue != null)
            {
                // A proposed value above the current one gives a negative difference, and the
                // weighting keeps it negative. For example, 50,000 − 20,000 = 30,000, which factor
                // 3 weights to 15,000.
                potentialYearlyValue = currentValue - proposedValue;
            }

            if (potentialYearlyValue != null && probabilityFactor != null)
            {

                vsPrdctyvProbability = CalculateCondenserValue(potentialYearlyValue, probabilityFactor);

            }
            return new List<double?> { potentialYearlyValue, vsPrdctyvProbability };
        }

        /// <summary>
        /// Cals the vs water saving.
        /// </summary>
        /// <param name="makeupWaterCostCurrent">The makeup water cost.</param>
        /// <param name="sewerWaterCostCurrent">The sewer water cost.</param>
        /// <param name="blowdownCurrent">The blowdown current.</param>
        /// <param name="blowdownProposed">The blowdown proposed.</param>
        /// <param name="waterProbabilityFactor">The risk.</param>
        /// <param name="averageOperatingDaysPerYear">The average operating days per year.</param>
        public static List<double?> CalculateVSWaterSaving(double? makeupWaterCostCurrent,
                                                        double? sewerWaterCostCurrent,
                                                        double? blowdownCurrent,
                                                        double? blowdownProposed,
                                                        double? waterProbabilityFactor,
                                                        double? averageOperatingDaysPerYear)
        {
            // Returns two entries: the water saving and its weighted value. The saving needs only
            // the two costs, the two blowdowns and the days, not the factor.
            double? vsWaterSaving = default(double?);
            double? vsWaterProbability = default(double?);
            if (makeupWaterCostCurrent != null && sewerWaterCostCurrent != null && blowdownCurrent != null && blowdownProposed != null && averageOperatingDaysPerYear != null)
            {
                var makeupWaterCostCur = new ReciprocalVolume((double)makeupWaterCostCurrent, ReciprocalVolume.Subunit.reciprocal_cubic_meter);
                var sewerWaterCostCur = new ReciprocalVolume((double)sewerWaterCostCurrent, ReciprocalVolume.Subunit.reciprocal_cubic_meter);
                var proposedBlowdown = new VolumeRate((double)blowdownProposed, VolumeRate.Subunit.liter_per_second);
                var currentBlowdown = new VolumeRate((double)blowdownCurrent, VolumeRate.Subunit.liter_per_second);
                var averageOperatingDays = new Time((double)averageOperatingDaysPerYear, Time.Subunit.second);

                // Each blowdown is read per minute and multiplied by 60 and by the operating time
                // read in hours. The current product minus the proposed product is divided by
                // NUM_MWD, then multiplied by the sum of the make-up and sewer costs per cubic
                // meter. A proposed blowdown above the current one makes the saving negative.
                vsWaterSaving = ((currentBlowdown[VolumeRate.Subunit.liter_per_minute] * 60 * averageOperatingDays[Time.Subunit.hour]) -
                                (proposedBlowdown[VolumeRate.Subunit.liter_per_minute] * 60 * averageOperatingDays[Time.Subunit.hour])) / NUM_MWD *
                                (makeupWaterCostCur[ReciprocalVolume.Subunit.reciprocal_cubic_meter] + sewerWaterCostCur[ReciprocalVolume.Subunit.reciprocal_cubic_meter]);
            }

            if (vsWaterSaving != null && waterProbabilityFactor != null)
            {
                vsWaterProbability = CalculateCondenserValue(vsWaterSaving, waterProbabilityFactor);
            }

            return new List<double?> { vsWaterSaving, vsWaterProbability };
        }

        /// <summary>
        /// Cals the vs energy saving.
        /// </summary>
        /// <param name="fuelPriceGenric">The fuel price generic.</param>
        /// <param name="heatRateCost">The heat rate cost.</param>
        /// <param name="yearlyProductionPerYear">The yearly production per year.</param>
        /// <param name="heatRateImpact_Current">The heat rate impact_ current.</param>
        /// <param name="vsEnergyProbabilityFactor">The PRDCTVTY.</param>
        public static List<double?> CalculateVSEnergySaving(double? fuelPriceGenric,
                                                        double? heatRateCost,
                                                        double? yearlyProductionPerYear,
                                                        double? heatRateImpact_Current,
                                                        double? vsEnergyProbabilityFactor)
        {
            // Returns two entries: the energy saving and its weighted value.
            double? vsEnergySaving = default(double?);
            double? vsEnergyProbability = default(double?);
            // Unlike the other value methods, this condition also requires the factor, so a null
            // factor leaves both entries null rather than only the weighted one.
            if (fuelPriceGenric != null && yearlyProductionPerYear != null && heatRateCost != null && heatRateImpact_Current != null && vsEnergyProbabilityFactor != null)
            {
                var heatRateImpactCurrent = new Percentage((double)heatRateImpact_Current, Percentage.Subunit.percent);
                var fuelPriceGenericCall = new ReciprocalEnergy((double)fuelPriceGenric, ReciprocalEnergy.Subunit.reciprocal_joule);
                var yearlyProdPerYear = new Velrirel.Numerics.SI.Power((double)yearlyProductionPerYear, Velrirel.Numerics.SI.Power.Subunit.watt);
                var heatRateCostCall = new Efficiency((double)heatRateCost, Efficiency.Subunit.percent);

                // The saving is the impact read in percent, times the heat-rate cost read as joule
                // per joule, times the yearly production read in gigawatt hours per year, times
                // the fuel price read per gigajoule, divided by NUM_MWD. Only the impact is read
                // in its construction subunit, so the library sets the scale of the other three
                // factors.
                vsEnergySaving = (heatRateImpactCurrent[Percentage.Subunit.percent] * heatRateCostCall[Efficiency.Subunit.joule_per_joule] *
                         yearlyProdPerYear[Power.Subunit.gigawatt_hour_per_year] * fuelPriceGenericCall[ReciprocalEnergy.Subunit.reciprocal_gigajoule]) / NUM_MWD;
            }

            if (vsEnergySaving != null && vsEnergyProbabilityFactor != null)
            {
                vsEnergyProbability = CalculateCondenserValue(vsEnergySaving, vsEnergyProbabilityFactor);
            }

            return new List<double?> { vsEnergySaving, vsEnergyProbability };
        }
        /// <summary>
        /// Cals the derating cost.
        /// </summary>
        /// <param name="averageRevenue">The average revenue.</param>
        /// <param name="daysOfDerate_Current">The days of derate_ current.</param>
        /// <param name="mwLossPerEvent_Current">The mw loss per event_ current.</param>
        /// <param name="vsPrdctvtyProdIncProbabilityFactor">The risk.</param>
        public static List<double?> CalculateDeratingCost(double? averageRevenue,
                                                        double? daysOfDerate_Current,
                                                        double? mwLossPerEvent_Current,
                                                        double? vsPrdctvtyProdIncProbabilityFactor)
        {
            // Returns two entries: the derating cost and its weighted value. The cost needs the
            // revenue, days and loss, but not the factor.
            double? deratingCost = default(double?);
            double? deratingProb = default(double?);
            if (averageRevenue != null && daysOfDerate_Current != null && mwLossPerEvent_Current != null)
            {
                // The array holds revenue × days and the loss, and the cost is their product. For
                // example, revenue 40 over 3 days gives 120, a loss of 50 gives 6,000, and factor
                // 4 weights that to 4,500.
                double[] calculateDerating = new double[] { ((double)averageRevenue * (double)daysOfDerate_Current),
                (double)mwLossPerEvent_Current};

                deratingCost = calculateDerating[0] * calculateDerating[1];
            }

            if (deratingCost != null && vsPrdctvtyProdIncProbabilityFactor != null)
            {
                deratingProb = CalculateCondenserValue(deratingCost, vsPrdctvtyProdIncProbabilityFactor);
            }

            return new List<double?> { deratingCost, deratingProb };
        }

        /// <summary>
        /// Cals the forced outage value.
        /// </summary>
        /// <param name="eventsPerYr">The events per yr.</param>
        /// <param name="lossPerEventOutage">The loss per event outage.</param>
        /// <param name="vsPrdctvtyForcedOutageProbabilityFactor">The risk.</param>
        public static List<double?> CalculateForcedOutageValue(double? eventsPerYr,
                                                        double? lossPerEventOutage,
                                                            double? vsPrdctvtyForcedOutageProbabilityFactor)
        {
            // Returns two entries: events per year times loss per event, and that product weighted
            // by the factor.
            double? outageValPeevent = default(double?);
            double? outageValProb = default(double?);
            if (eventsPerYr != null && lossPerEventOutage != null)
            {
                // For example, 2 events × 25,000 = 50,000; factor 5 keeps the full 50,000, and
                // factor 1 gives 0.
                outageValPeevent = (double)eventsPerYr * (double)lossPerEventOutage;
            }

            if (outageValPeevent != null && vsPrdctvtyForcedOutageProbabilityFactor != null)
            {
                outageValProb = CalculateCondenserValue(outageValPeevent, vsPrdctvtyForcedOutageProbabilityFactor);
            }

            return new List<double?> { outageValPeevent, outageValProb };
        }

        /// <summary>
        /// Cals the back press current.
        /// </summary>
        /// <param name="fuelPriceGenric">The fuel price generic.</param>
        /// <param name="steamTurbineOPCapacity">The steam turbine op capacity.</param>
        /// <param name="capacityFactorValue">The capacity factor value.</param>
        /// <param name="heatRatePenality">The heat rate penality.</param>
        /// <param name="lossPerYear">The loss per year.</param>
        /// <param name="vsSRelbltyBackPressProbabilityFactor">The VS sreelbilty back press probability factor.</param>
        public static List<double?> CalculateBackPressCost(double? fuelPriceGenric,
                                                                double? steamTurbineOPCapacity,
                                                                double? capacityFactorValue,
                                                                double? heatRatePenality,
                                                                double? lossPerYear,
                                                                double? vsSRelbltyBackPressProbabilityFactor)
        {
            // Returns two entries: the back-pressure cost and its weighted value. The cost needs
            // all five inputs but not the factor.
            double? backPressCostCurrentVal = default(double?);
            double? backPressCostCurrentProb = default(double?);
            if (fuelPriceGenric != null && steamTurbineOPCapacity != null && lossPerYear != null && capacityFactorValue != null && heatRatePenality != null)
            {
                var capacityFactor = new Percentage((double)capacityFactorValue, Percentage.Subunit.percent);
                var steamTurbineOPCapacityVal = new Power((double)steamTurbineOPCapacity, Power.Subunit.watt);
                var fuelPriceGenericVal = new ReciprocalEnergy((double)fuelPriceGenric, ReciprocalEnergy.Subunit.reciprocal_joule);

                var lossPerYearVal = new Time((double)lossPerYear, Time.Subunit.second);

                var heatRateHeatRatePenality = new Efficiency((double)heatRatePenality, Efficiency.Subunit.percent);

                // The cost is the penalty read as joule per joule, times the loss time read in
                // days, times the capacity read in gigawatts, times the capacity factor in
                // percent, times the fuel price per gigajoule, all divided by NUM_MWD. The
                // capacity factor is built and read in percent, so 90 enters as 90.
                backPressCostCurrentVal = heatRateHeatRatePenality[Efficiency.Subunit.joule_per_joule] * lossPerYearVal[Time.Subunit.day]
                    * steamTurbineOPCapacityVal[Power.Subunit.gigawatt] * capacityFactor[Percentage.Subunit.percent]
                    * fuelPriceGenericVal[ReciprocalEnergy.Subunit.reciprocal_gigajoule] / NUM_MWD;
            }

            if (backPressCostCurrentVal != null && vsSRelbltyBackPressProbabilityFactor != null)
            {
                backPressCostCurrentProb = CalculateCondenserValue(backPressCostCurrentVal, vsSRelbltyBackPressProbabilityFactor);
            }

            return new List<double?> { backPressCostCurrentVal, backPressCostCurrentProb };
        }

        /// <summary>
        /// Weights a raw value by a level from 1 to 5: level 1 gives 0, 2 gives 25 %, 3 gives 50 %,
        /// 4 gives 75 % and 5 gives the full value. Every caller in this class checks both
        /// arguments for null before calling.
        /// </summary>
        public static double? CalculateCondenserValue(double? PotentialValue, double? ProbabilityFactor)
        {
            double? CondenserProb = default(double?);


            // The factor must not be null, because reading Value on an empty nullable throws
            // InvalidOperationException. The cast to int truncates toward zero, so 3.9 counts as 3
            // and 0.5 as 0. Any level outside 1 to 5 matches no case, and the method returns null.
            switch ((int)ProbabilityFactor.Value)
            {
                case 1:
                    // For a non-null value, level 1 gives 0 rather than null, so a zero weighting
                    // stays distinct from an out-of-range level.
                    CondenserProb = PotentialValue * 0.00;
                    break;
                case 2:
                    CondenserProb = PotentialValue * 0.25;
                    break;
                case 3:
                    CondenserProb = PotentialValue * 0.50;
                    break;
                case 4:
                    CondenserProb = PotentialValue * 0.75;
                    break;
                case 5:
                    // A null PotentialValue gives null in every case, because the multiplication
                    // is lifted.
                    CondenserProb = PotentialValue * 1;
                    break;
            }

            return CondenserProb;
        }

    }
}
