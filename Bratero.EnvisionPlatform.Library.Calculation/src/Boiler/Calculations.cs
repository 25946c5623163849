/*
 * Builds small steam-boiler flowsheets, solves them, and turns the solved streams into water,
 * energy, fuel and cost figures for comparing a current case with a proposed one. The two public
 * solve entry points first turn condensate return into a mass rate, whether it is given as a
 * percent or as a mass flow. The private Solve then checks the inputs, builds a diagram with or
 * without blowdown heat recovery, waits for the solver, and reads enthalpies and rates off output
 * streams found by their string ids into a fixed twelve-slot list. The savings and percentage
 * methods take values from those lists, or call the solve entry points themselves, and subtract
 * proposed from current. Most public methods return a list holding a single null, rather than
 * throwing, when a required input is missing.
 */
using Bratero.EnvisionPlatform.Library.Calculation.Tco.Common;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation;
using Bratero.Modeling.UnitOperation.Boiler;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Bratero.Modeling.UnitOperation.Solvers;
using Velrirel.Steam;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.EnvisionPlatform.Library.Calculation.Tco.Boiler
{
    /// <summary>
    /// Holds no instance state; the stream id constants and the cycles limit are the only shared
    /// data, used both when building diagrams and when reading results back.
    /// </summary>
    public class Calculations
    {
        /// <summary>
        /// These ids name the connectors in the diagrams and are the keys Solve searches for among
        /// output streams. Solve reads "1", "3", "5" and "7", plus either "4" or "9" for blowdown,
        /// so renumbering one here changes which stream is read.
        /// </summary>
        public const string MAKEUP_STREAM_ID = "1";
        public const string COOLED_STREAM_ID = "2";
        public const string BOILER_FEED_STREAM_ID = "3";
        public const string BOILER_BLOWDOWN_STREAM_ID = "4";
        public const string BOILER_STEAM_ID = "5";
        public const string CONDENSATE_RETURN_STREAM_ID = "7";

        /// <summary>
        /// Only the heat-recovery diagram connects a stream with this id: it carries blowdown out
        /// of the heat exchanger, and Solve reads it as the blowdown when bdHeatRecovery is 1.
        /// </summary>
        public const string SEWER_STREAM_ID = "9";

        /// <summary>
        /// Solve returns twelve nulls when cycles are below this. It also keeps the
        /// cycles/(cycles−1) factor used for feed rate away from 1, where it would divide by zero,
        /// and away from values near 1, where it grows without bound.
        /// </summary>
        public const double BOILERCYCLE_LOWERLIMIT = 1.1;

        /// <summary>
        /// Returns the message key only when value is strictly below toCompare, for example 300
        /// against 350; equal values, larger values and any missing input give a list with one
        /// null.
        /// </summary>
        public static List<string> SuperHeatedGreaterThanSaturation(double? value, double? toCompare)
        {
            if (!value.HasValue || !toCompare.HasValue)
                return new List<string> { null };

            if (value.Value < toCompare.Value)
                return new List<string> { "SuperHeatGreaterStemTempSaturation" };

            return new List<string> { null };
        }

        /// <summary>
        /// Condensate mass rate is feed times return ratio, with feed = steam × cycles/(cycles−1).
        /// Steam 1000 lb/h, 5 cycles and 50 percent give 1000 × 5/4 × 0.5 = 625 lb/h. If any of the
        /// three inputs is missing, a default mass rate goes through, but Solve checks the same
        /// three values and returns its all-null list.
        /// </summary>
        public static List<double?> SolveWithcondensateReturnPercent(double? boilerEfficiency, double? operatingDays, double? bdHeatRecovery, double? heatRecorveryPercentageEfficiency,  double? percentCondensateReturn,  double? boilerCycles, double? steamRate,  double? steamPressure,  double? steamTemperatureSaturated,  double? steamTemperatureSuperheated,  double? makeupWaterTemperature,  double? returnCondensateTemperature,  double? fuelType)
        {
            Velrirel.Numerics.SI.MassRate newCondensateMassRate = new Velrirel.Numerics.SI.MassRate();
            if (boilerCycles != null && steamRate != null && percentCondensateReturn != null)
            {
                newCondensateMassRate = CalculateCondensateMassRate(new Velrirel.Numerics.SI.MassRate((double)steamRate, Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour), (double)boilerCycles, new Velrirel.Numerics.SI.Percentage((double)percentCondensateReturn, Velrirel.Numerics.SI.Percentage.Subunit.percent));
            }

            return Solve(boilerEfficiency, operatingDays, bdHeatRecovery, heatRecorveryPercentageEfficiency, percentCondensateReturn, boilerCycles, steamRate, steamPressure, steamTemperatureSaturated, steamTemperatureSuperheated, makeupWaterTemperature, returnCondensateTemperature, fuelType,  newCondensateMassRate);
        }

        /// <summary>
        /// Takes condensate return directly in lb/h, works out what percent of boiler feed it is,
        /// solves, and appends that percent as a thirteenth element after Solve's twelve. With
        /// steam 1000 lb/h and 5 cycles, feed is 1250 lb/h, so 625 lb/h of return is 50 percent. If
        /// any input is missing, the percent stays null, Solve returns twelve nulls, and the null
        /// percent is still appended.
        /// </summary>
        public static List<double?> SolveWithcondensateReturnMassFlow(double? boilerEfficiency, double? operatingDays, double? bdHeatRecovery, double? heatRecorveryPercentageEfficiency, double? condensateReturnFlow, double? boilerCycles, double? steamRate, double? steamPressure, double? steamTemperatureSaturated, double? steamTemperatureSuperheated, double? makeupWaterTemperature, double? returnCondensateTemperature, double? fuelType)
        {
            Velrirel.Numerics.SI.MassRate newCondensateMassRate = new Velrirel.Numerics.SI.MassRate();
            double? newCondensatePercent = null;
            if (boilerCycles != null && steamRate != null && condensateReturnFlow != null)
            {
                newCondensateMassRate = new Velrirel.Numerics.SI.MassRate((double)condensateReturnFlow, Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour);
                // The percentage is read back in percent units, so a ratio of 0.5 becomes 50
                // before it is handed to Solve and returned.
                newCondensatePercent = CalculateCondensatePercent(new Velrirel.Numerics.SI.MassRate((double)steamRate, Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour), (double)boilerCycles, newCondensateMassRate)[Velrirel.Numerics.SI.Percentage.Subunit.percent];
            }

            List<double?> results = Solve(boilerEfficiency, operatingDays, bdHeatRecovery, heatRecorveryPercentageEfficiency, newCondensatePercent, boilerCycles, steamRate, steamPressure, steamTemperatureSaturated, steamTemperatureSuperheated, makeupWaterTemperature, returnCondensateTemperature, fuelType,  newCondensateMassRate);

            // Appending at the end keeps positions 0 to 11 the same as in the percent variant, so
            // callers that index slots 9 and 10 work with both.
            results.Add(newCondensatePercent);

            return results;
        }

        /// <summary>
        /// Returns twelve values in fixed order: steam enthalpy, blowdown enthalpy, makeup,
        /// condensate, feed and blowdown mass rates in lb/h, then annualized makeup, condensate and
        /// blowdown volumes, annualized fuel, condensate enthalpy and makeup enthalpy. Callers read
        /// these by position, for example 9 for fuel, so the order is part of the contract.
        /// </summary>
        private static List<double?> Solve(double? boilerEfficiency, double? operatingDays, double? bdHeatRecovery, double? heatRecorveryPercentageEfficiency, double? percentCondensateReturn, double? boilerCycles, double? steamRate, double? steamPressure, double? steamTemperatureSaturated, double? steamTemperatureSuperheated, double? makeupWaterTemperature, double? returnCondensateTemperature, double? fuelType, Velrirel.Numerics.SI.MassRate condensateReturn)
        {
            // Heat recovery chosen without an efficiency, any missing required input, or cycles
            // below the lower limit all give twelve nulls, so positional reads by callers stay in
            // range. The superheated temperature is the only optional input.
            if ((bdHeatRecovery == 1 && !heatRecorveryPercentageEfficiency.HasValue) || boilerEfficiency == null || percentCondensateReturn == null || boilerCycles == null || boilerCycles < BOILERCYCLE_LOWERLIMIT || steamRate == null || steamPressure == null || steamTemperatureSaturated == null || makeupWaterTemperature == null || returnCondensateTemperature == null || fuelType == null)
                return new List<double?> { null, null, null, null, null, null, null, null, null, null, null, null };

            //// Convert percents
            boilerEfficiency = Library.Model.DimensionalUnit.DimensionalUnitConverter.Convert(boilerEfficiency, "Fraction", "Percent", "Decimal");
            // Both efficiencies go from percent to a decimal fraction. The heat recovery
            // efficiency can be missing when heat recovery is off, which is why it is read later
            // with GetValueOrDefault.
            heatRecorveryPercentageEfficiency = Library.Model.DimensionalUnit.DimensionalUnitConverter.Convert(heatRecorveryPercentageEfficiency, "Fraction", "Percent", "Decimal");

            string fuelTypeId = Common.Calculations.GetFuelTypeId(fuelType);
            var ret = new List<double?>();
            // The superheated value replaces the saturated one only when it is given and higher,
            // for example 400 °F over a saturated 366 °F. Otherwise the boiler works at saturation
            // temperature.
            var steamTemperature = steamTemperatureSaturated.Value;
            if (steamTemperatureSuperheated != null && steamTemperatureSuperheated > steamTemperatureSaturated)
            {
                steamTemperature = steamTemperatureSuperheated.Value;
            }
            // The fuel record supplies the combustion efficiency, CO2 emission factor and heating
            // value that are passed into the boiler model below.
            FuelType currentType = Common.Calculations.GetFuelTypes().FirstOrDefault(f => f.Id == fuelTypeId);

            // Built with the ratio subunit because the value is already a decimal here, so 80
            // percent arrives as 0.8.
            Velrirel.Numerics.SI.Percentage percentageHeatRecoveryEfficiency = new Velrirel.Numerics.SI.Percentage(heatRecorveryPercentageEfficiency.GetValueOrDefault(), Velrirel.Numerics.SI.Percentage.Subunit.ratio);
            // A bdHeatRecovery value of exactly 1 selects the heat-recovery diagram. Any other
            // value, including null, builds the plain diagram. Both take the same steam conditions
            // in lb/h, psig and °F.
            Diagram diagram = (bdHeatRecovery == 1) ? WithHeatRecovery(currentType.CombustionEfficiency, percentageHeatRecoveryEfficiency, condensateReturn, (double)boilerCycles, new Velrirel.Numerics.SI.MassRate((double)steamRate, Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour), new Velrirel.Numerics.SI.Pressure((double)steamPressure, Velrirel.Numerics.SI.Pressure.Subunit.pound_per_square_inch_g), new Velrirel.Numerics.SI.Temperature(steamTemperature, Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit), new Velrirel.Numerics.SI.Temperature((double)makeupWaterTemperature, Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit), new Velrirel.Numerics.SI.Temperature((double)returnCondensateTemperature, Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit), currentType.CO2EmissionFactor, currentType.HeatingValueOfFuelByVolume) : NoHeatRecovery(currentType.CombustionEfficiency, condensateReturn, (double)boilerCycles, new Velrirel.Numerics.SI.MassRate((double)steamRate, Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour), new Velrirel.Numerics.SI.Pressure((double)steamPressure, Velrirel.Numerics.SI.Pressure.Subunit.pound_per_square_inch_g), new Velrirel.Numerics.SI.Temperature(steamTemperature, Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit), new Velrirel.Numerics.SI.Temperature((double)makeupWaterTemperature, Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit), new Velrirel.Numerics.SI.Temperature((double)returnCondensateTemperature, Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit), currentType.CO2EmissionFactor, currentType.HeatingValueOfFuelByVolume);

            // Blocks until every task from the solver has finished, because all the stream reads
            // below depend on solved values; the token source here is never cancelled.
            System.Threading.Tasks.Task.WaitAll(Solver.Solve(new System.Threading.CancellationTokenSource(), diagram).ToArray());

            // Collects the output streams of every unit model that has any. Lookups with First
            // throw if an id is absent, while those with FirstOrDefault give null.
            var streams = diagram.UnitOperations.Where(u => u.OutputStreams != null).SelectMany(u => u.OutputStreams);
            var makeupStream = streams.First(s => s.Id == MAKEUP_STREAM_ID);
            var condensateStream = streams.FirstOrDefault(s => s.Id == CONDENSATE_RETURN_STREAM_ID);
            Stream blowdown = null;
            // With heat recovery, the blowdown that leaves the system is the heat exchanger's
            // sewer output. Without it, it is the boiler's own blowdown stream.
            if (bdHeatRecovery == 1)
            {
                blowdown = streams.FirstOrDefault(s => s.Id == SEWER_STREAM_ID);
            }
            else
            {
                blowdown = streams.FirstOrDefault(s => s.Id == BOILER_BLOWDOWN_STREAM_ID);
            }

            // A blowdown stream that cannot be found gives the same twelve-null result as invalid
            // input, rather than an exception.
            if (blowdown == null)
                return new List<double?> { null, null, null, null, null, null, null, null, null, null, null, null };

            // Enthalpies are read in Btu per pound and mass rates in pounds per hour, matching the
            // units the savings methods assume for these slots.
            var boilerSteam = streams.First(s => s.Id == BOILER_STEAM_ID);
            var boilerSteamSpecificEnthalpySI = boilerSteam.SpecificEnthalpy;
            var boilerSteamSpecificEnthalpy = boilerSteamSpecificEnthalpySI[Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound];
            var condesateSpecificEnthalpySI = condensateStream.SpecificEnthalpy;
            var condesateSpecificEnthalpy = condesateSpecificEnthalpySI[Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound];

            var makeupMassRateSI = makeupStream.MassRate;
            var makeupMassRate = makeupMassRateSI[Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour];

            var condensateMassRateSI = condensateStream.MassRate;
            var condensateMassRate = condensateMassRateSI[Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour];

            var boilerFeed = streams.First(s => s.Id == BOILER_FEED_STREAM_ID);
            if (boilerFeed == null)
                return new List<double?> { null, null, null, null, null, null, null, null, null, null, null, null };
            var boilerFeedMassRateSI = boilerFeed.MassRate;
            var boilerFeedMassRate = boilerFeedMassRateSI[Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour];

            var boilerBlowdownMassRateSI = blowdown.MassRate;
            var boilerBlowdownMassRate = boilerBlowdownMassRateSI[Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour];

            // Each volume is taken at standard conditions in gallons per day and then passed, with
            // operating days, to AnnualizeByDays.
            var boilerMakeupVoumeRateActual = makeupStream.VolumeRateSTP();
            var boilerMakeupVoumeRate = Common.Calculations.AnnualizeByDays(boilerMakeupVoumeRateActual[Velrirel.Numerics.SI.VolumeRate.Subunit.gallon_per_day], operatingDays);

            var boilerBlowdownVoumeRateActual = blowdown.VolumeRateSTP();
            var boilerBlowdownVoumeRate = Common.Calculations.AnnualizeByDays(boilerBlowdownVoumeRateActual[Velrirel.Numerics.SI.VolumeRate.Subunit.gallon_per_day], operatingDays);

            var boilerCondensateVoumeRateActual = condensateStream.VolumeRateSTP();
            var boilerCondensateVoumeRate = Common.Calculations.AnnualizeByDays(boilerCondensateVoumeRateActual[Velrirel.Numerics.SI.VolumeRate.Subunit.gallon_per_day], operatingDays);

            // Callers use the makeup stream's specific enthalpy as the makeup enthalpy in the
            // savings formulas.
            var makeupSpecificEnthalpySI = makeupStream.SpecificEnthalpy;
            var makeupSpecificEnthalpy = makeupSpecificEnthalpySI[Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound];

            // Fuel comes from the first BoilerModel in the diagram and is read in MMBtu per day
            // before it is annualized.
            var fuelMassRate = ((BoilerModel)diagram.UnitOperations.FirstOrDefault(b => b is BoilerModel)).FuelNeeded;
            var boilerFuelNeeded = Common.Calculations.AnnualizeByDays(fuelMassRate[Velrirel.Numerics.SI.Power.Subunit.MillionBtu_IT_per_day], operatingDays);

            // The specific enthalpy of the outgoing blowdown stream.
            var blowdownSpecificEnthalpySI = blowdown.SpecificEnthalpy;
            var blowdownSpecificEnthalpy = blowdownSpecificEnthalpySI[Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound];

            // The Add order fixes each slot's index. The energy-savings methods read slot 9
            // (annual fuel) and test slot 10 (condensate enthalpy) for null.
            ret.Add(boilerSteamSpecificEnthalpy);
            ret.Add(blowdownSpecificEnthalpy);
            ret.Add(makeupMassRate);
            ret.Add(condensateMassRate);
            ret.Add(boilerFeedMassRate);
            ret.Add(boilerBlowdownMassRate);
            ret.Add(boilerMakeupVoumeRate);
            ret.Add(boilerCondensateVoumeRate);
            ret.Add(boilerBlowdownVoumeRate);
            ret.Add(boilerFuelNeeded);
            ret.Add(condesateSpecificEnthalpy);
            ret.Add(makeupSpecificEnthalpy);

            return ret;
        }

        /// <summary>
        /// The factor cycles/(cycles−1) turns steam rate into feed rate, because feed minus
        /// feed/cycles then equals the steam rate. Steam 1000 lb/h, 4 cycles and 25 percent give
        /// 1333.3 × 0.25 ≈ 333.3 lb/h.
        /// </summary>
        private static Velrirel.Numerics.SI.MassRate CalculateCondensateMassRate(Velrirel.Numerics.SI.MassRate steamRate, double boilerCycles, Velrirel.Numerics.SI.Percentage condensateReturnPecentage)
        {
            return steamRate * boilerCycles / (boilerCycles - 1) * condensateReturnPecentage[Velrirel.Numerics.SI.Percentage.Subunit.ratio];
        }

        /// <summary>
        /// Inverse of the method above: 500 lb/h of condensate against a feed of 1333.3 lb/h gives
        /// a ratio of 0.375, which is 37.5 percent.
        /// </summary>
        private static Velrirel.Numerics.SI.Percentage CalculateCondensatePercent(Velrirel.Numerics.SI.MassRate steamRate, double boilerCycles, Velrirel.Numerics.SI.MassRate condensateReturnMassRate)
        {
            Velrirel.Numerics.SI.MassRate boilerFeedMassRateSI = steamRate * boilerCycles / (boilerCycles - 1);
            return new Velrirel.Numerics.SI.Percentage(condensateReturnMassRate / boilerFeedMassRateSI, Velrirel.Numerics.SI.Percentage.Subunit.ratio);
        }

        /// <summary>
        /// Every extra unit of returned condensate lowers makeup by the same amount, because makeup
        /// is set to feed minus return. So the saved volume is proposed minus current return,
        /// priced by CalculateWaterCost.
        /// </summary>
        public static List<double?> WaterSavingsByIncreasingCondensateReturn( double? proposedCondensateReturnFlowAnnualized, double? currentCondensateReturnFlowAnnualized, double? waterCost)
        {
            if (proposedCondensateReturnFlowAnnualized == null || currentCondensateReturnFlowAnnualized == null || waterCost == null)
            {
                return new List<double?> { null };
            }

            var volume = proposedCondensateReturnFlowAnnualized - currentCondensateReturnFlowAnnualized;
            return Common.Calculations.CalculateWaterCost(volume, waterCost);
        }

        /// <summary>
        /// The operands are the other way round from the condensate case: current minus proposed
        /// blowdown, which is positive when the proposed case blows down less.
        /// </summary>
        public static List<double?> WaterSavingsByIncreasingBoilerCycles( double? proposedBlowdownFlowAnnualized, double? currentBlowdownFlowAnnualized, double? waterCost)
        {
            if (proposedBlowdownFlowAnnualized == null || currentBlowdownFlowAnnualized == null || waterCost == null)
            {
                return new List<double?> { null };
            }

            var volume = currentBlowdownFlowAnnualized - proposedBlowdownFlowAnnualized;
            return Common.Calculations.CalculateWaterCost(volume, waterCost);
        }

        /// <summary>
        /// Saving is the change in condensate flow times the enthalpy gap between condensate and
        /// makeup, times energy cost. It is divided by boiler efficiency as a decimal, then
        /// annualized. For example, 100 lb/h more condensate at a 150 Btu/lb gap is 15,000 Btu/h
        /// before cost, efficiency and time scaling. Boiler efficiency is not among the inputs
        /// checked for null.
        /// </summary>
        public static List<double?> EnergySavingsByIncreasedCondensateReturn( double? energyCost,  double? condensateReturnFlowCurrent,  double? condensateReturnFlowProposed,  double? condensateEnthalpy,  double? makeupEnthalpy,  double? operatingDaysPerYear,  double? boilerEfficiency)
        {
            if (energyCost == null ||
                condensateReturnFlowCurrent == null ||
                condensateReturnFlowProposed == null ||
                condensateEnthalpy == null ||
                makeupEnthalpy == null ||
                operatingDaysPerYear == null)
            {
                return new List<double?> { null };
            }

            boilerEfficiency = Library.Model.DimensionalUnit.DimensionalUnitConverter.Convert(boilerEfficiency, "Fraction", "Percent", "Decimal");

            Velrirel.Numerics.SI.ReciprocalEnergy energyCostSI = new Velrirel.Numerics.SI.ReciprocalEnergy((double)energyCost, Velrirel.Numerics.SI.ReciprocalEnergy.Subunit.reciprocal_Btu_IT);
            Velrirel.Numerics.SI.MassRate deltaCondensateReturnFlowSI = new Velrirel.Numerics.SI.MassRate((double)(condensateReturnFlowProposed - condensateReturnFlowCurrent), Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour);
            Velrirel.Numerics.SI.SpecificEnthalpy deltaCondensateSpecificEnthalpySI = new Velrirel.Numerics.SI.SpecificEnthalpy((double)(condensateEnthalpy - makeupEnthalpy), Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound);

            var ret = new List<double?>();
            // Flow is taken per month before the product is passed with operating days to
            // AnnualizeByDays.
            var temp = deltaCondensateReturnFlowSI[Velrirel.Numerics.SI.MassRate.Subunit.pound_per_month] * deltaCondensateSpecificEnthalpySI[Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound] * energyCostSI[Velrirel.Numerics.SI.ReciprocalEnergy.Subunit.reciprocal_Btu_IT];
            ret.Add(Common.Calculations.AnnualizeByDays(temp / boilerEfficiency, operatingDaysPerYear));

            return ret;
        }

        /// <summary>
        /// Solves only the proposed case. Its annual fuel (slot 9) and the current energy value
        /// passed in are both priced through CalculateEnergyCost, and the result is current minus
        /// proposed. A single null comes back when cost inputs are missing or the solve failed,
        /// which is detected through slot 10.
        /// </summary>
        public static List<double?> EnergySavingsByHeatRecoveryWithcondensateReturnPercent(double? boilerEfficiency, double? operatingDays, double? proposedBdHeatRecovery, double? proposedHeatRecorveryPercentageEfficiency, double? currentPercentCondensateReturn,  double? currentBoilerCycles, double? steamRate, double? steamPressure, double? steamTemperatureSaturated, double? steamTemperatureSuperheated, double? makeupWaterTemperature, double? returnCondensateTemperature, double? fuelType, double? fuelCost, double? currentEnergyCost)
        {
            var proposed = SolveWithcondensateReturnPercent(boilerEfficiency, operatingDays, proposedBdHeatRecovery, proposedHeatRecorveryPercentageEfficiency, currentPercentCondensateReturn, currentBoilerCycles, steamRate, steamPressure, steamTemperatureSaturated, steamTemperatureSuperheated, makeupWaterTemperature, returnCondensateTemperature, fuelType);
            if (fuelCost != null && currentEnergyCost != null && proposed[10] != null)
            {
                var proposedEnergyCost = Common.Calculations.CalculateEnergyCost(proposed[9].Value, fuelCost).FirstOrDefault();
                var currentEnergyCostA = Common.Calculations.CalculateEnergyCost(currentEnergyCost.Value, fuelCost).FirstOrDefault();

                return new List<double?> { currentEnergyCostA.Value - proposedEnergyCost.Value };
            }

            return new List<double?> { null };
        }

        /// <summary>
        /// Same comparison as the percent variant. The thirteenth slot added by the mass-flow solve
        /// leaves indexes 9 and 10 in place.
        /// </summary>
        public static List<double?> EnergySavingsByHeatRecoveryWithcondensateReturnMassFlow(double? boilerEfficiency, double? operatingDays, double? proposedBdHeatRecovery, double? proposedHeatRecorveryPercentageEfficiency, double? condensateReturnMassFlow, double? currentBoilerCycles, double? steamRate, double? steamPressure, double? steamTemperatureSaturated, double? steamTemperatureSuperheated, double? makeupWaterTemperature, double? returnCondensateTemperature, double? fuelType, double? fuelCost, double? currentEnergyCost)
        {
            var proposed = SolveWithcondensateReturnMassFlow(boilerEfficiency, operatingDays, proposedBdHeatRecovery, proposedHeatRecorveryPercentageEfficiency, condensateReturnMassFlow, currentBoilerCycles, steamRate, steamPressure, steamTemperatureSaturated, steamTemperatureSuperheated, makeupWaterTemperature, returnCondensateTemperature, fuelType);
            if (fuelCost != null && currentEnergyCost != null && proposed[10] != null)
            {
                var proposedEnergyCost = Common.Calculations.CalculateEnergyCost(proposed[9].Value, fuelCost).FirstOrDefault();
                var currentEnergyCostA = Common.Calculations.CalculateEnergyCost(currentEnergyCost.Value, fuelCost).FirstOrDefault();

                return new List<double?> { currentEnergyCostA.Value - proposedEnergyCost.Value };
            }

            return new List<double?> { null };
        }

        /// <summary>
        /// Cost per pound is total cost divided by the steam mass over a month; that ratio is then
        /// passed with operating days to AnnualizeByDays. Missing cost or steam rate returns an
        /// empty list, not a list with one null, and operating days are not checked.
        /// </summary>
        public static List<double?> CalculateCostOfSteam(double? totalCost, double? steamRate, double? operatingDaysPerYear)
        {
            if (totalCost == null || steamRate == null)
                return new List<double?>();

            Velrirel.Numerics.SI.MassRate steam = new Velrirel.Numerics.SI.MassRate((double)steamRate, Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour);
            Velrirel.Numerics.SI.ReciprocalMass result = new Velrirel.Numerics.SI.ReciprocalMass((double)totalCost / steam[Velrirel.Numerics.SI.MassRate.Subunit.pound_per_month], Velrirel.Numerics.SI.ReciprocalMass.Subunit.reciprocal_pound);

            return new List<double?> { Common.Calculations.AnnualizeByDays(result[Velrirel.Numerics.SI.ReciprocalMass.Subunit.reciprocal_pound], operatingDaysPerYear) };
        }

        /// <summary>
        /// Returns false only when bdHeatRecovery is exactly 2. Every other value, null included,
        /// returns true.
        /// </summary>
        public static List<bool?> DisableHeatRecoveryEfficiencyCurrent(double? bdHeatRecovery)
        {
            if (bdHeatRecovery == 2)
                return new List<bool?> { false };
            else
                return new List<bool?> { true };
        }

        /// <summary>
        /// Returns false whatever the input.
        /// </summary>
        public static List<bool?> DisableHeatRecoveryEfficiencyProposed(double? bdHeatRecovery)
        {
            return new List<bool?> { false };
        }

        /// <summary>
        /// Plain flowsheet: the makeup and condensate inlets feed a mixer, the mixer output feeds
        /// the boiler, and the boiler's blowdown and steam each go to an outlet. Makeup is set to
        /// feed minus return, so the mixer output carries the full feed. Solver settings are
        /// NumericalBFGS with the listed numeric options.
        /// </summary>
        public static Diagram NoHeatRecovery( Velrirel.Numerics.SI.Percentage boilerEfficiency, Velrirel.Numerics.SI.MassRate returnMassRate, double boilerCycles, Velrirel.Numerics.SI.MassRate steamRate, Velrirel.Numerics.SI.Pressure steamPressure, Velrirel.Numerics.SI.Temperature steamTemperature, Velrirel.Numerics.SI.Temperature makeupWaterTemperature, Velrirel.Numerics.SI.Temperature returnCondensateTemperature, Velrirel.Numerics.SI.EmissionFactor co2EmissionFactor, Velrirel.Numerics.SI.EnergyDensity heatingValueByVolume)
        {
            /************Inlet*************/
            //Makeup
            Stream makeup = new Stream
            {
                Pressure = Stream.STANDARD_PRESSURE,
                Temperature = makeupWaterTemperature,
                pH = 7.0
            };
            // The makeup inlet is fixed at standard pressure, pH 7 and standard alkalinity; its
            // mass rate is set before InitializeStream, which comes last.
            makeup.Calculated.MAlkalinity = Stream.STANDARD_MALKALINITY;
            // Example: 1000 lb/h steam at 5 cycles gives 1250 lb/h feed; with 625 lb/h of
            // condensate return, makeup is 625 lb/h.
            Velrirel.Numerics.SI.MassRate mwMassRate = (steamRate) * boilerCycles / (boilerCycles - 1);
            makeup.MassRate = mwMassRate - returnMassRate;
            makeup.InitializeStream();
            InletModel makeupModel = new InletModel(MAKEUP_STREAM_ID, makeup);

            /************Mixer 2**********/
            MixerModel cooledModel = new MixerModel(COOLED_STREAM_ID, makeup.Pressure, BOILER_FEED_STREAM_ID, null);

            /**********Boiler**********/
            BoilerModel boilerMerged = new BoilerModel(BOILER_FEED_STREAM_ID, new BoilerParameters(BOILER_BLOWDOWN_STREAM_ID, BOILER_STEAM_ID, steamPressure, new Velrirel.Numerics.SI.Percentage(100, Velrirel.Numerics.SI.Percentage.Subunit.percent), steamTemperature, boilerCycles, boilerEfficiency, heatingValueByVolume, co2EmissionFactor));
            /**********Condensate****************/
            Stream condensate = new Stream
            {
                Pressure = steamPressure,
                Temperature = returnCondensateTemperature,
                pH = 7.0
            };
            // Condensate enters at steam pressure and the given return temperature, with the same
            // pH and alkalinity settings as makeup, and is initialized after its mass rate is set.
            condensate.Calculated.MAlkalinity = Stream.STANDARD_MALKALINITY;
            condensate.MassRate = returnMassRate;
            condensate.InitializeStream();

            InletModel condensateModel = new InletModel("4", condensate);

            /****************Outlet**********/
            OutletModel sewermodel = new OutletModel("7");
            OutletModel makeupBlowdown = new OutletModel("8");

            // Each connector names a stream and joins two unit models by their Id. Solve later
            // finds output streams by these stream names.
            return new Diagram

                (new UnitModel[] {
                                 makeupModel,
                                 cooledModel,
                                 boilerMerged,
                                  condensateModel,
                                 sewermodel,
                                 makeupBlowdown
                },


                new Bratero.Modeling.Graph.Connectors
                (
                    new List<Bratero.Modeling.Graph.Connector>
                    {
                        new Bratero.Modeling.Graph.Connector(MAKEUP_STREAM_ID, makeupModel.Id, cooledModel.Id),
                        new Bratero.Modeling.Graph.Connector(BOILER_FEED_STREAM_ID, cooledModel.Id, boilerMerged.Id),
                        new Bratero.Modeling.Graph.Connector(BOILER_BLOWDOWN_STREAM_ID, boilerMerged.Id, makeupBlowdown.Id),
                        new Bratero.Modeling.Graph.Connector(BOILER_STEAM_ID, boilerMerged.Id, sewermodel.Id),
                        new Bratero.Modeling.Graph.Connector(CONDENSATE_RETURN_STREAM_ID, condensateModel.Id, cooledModel.Id)

                    }
                ),

                    new Option
                    (
                        SolverMethodType.NumericalBFGS,
                        200,
                        0,
                        1e-6,
                        5
                    )
                );
        }

        //***************Calculation model for HeatRecovery==1
        public static Diagram WithHeatRecovery( Velrirel.Numerics.SI.Percentage boilerEfficiency, Velrirel.Numerics.SI.Percentage heatRecoveryEfficiency, Velrirel.Numerics.SI.MassRate returnMassRate, double boilerCycles,  Velrirel.Numerics.SI.MassRate steamRate, Velrirel.Numerics.SI.Pressure steamPressure, Velrirel.Numerics.SI.Temperature steamTemperature, Velrirel.Numerics.SI.Temperature makeupWaterTemperature, Velrirel.Numerics.SI.Temperature returnCondensateTemperature, Velrirel.Numerics.SI.EmissionFactor co2EmissionFactor, Velrirel.Numerics.SI.EnergyDensity heatingValueByVolume)
        {
            /************Inlet*************/
            //Makeup
            Stream makeup = new Stream
            {
                Pressure = Stream.STANDARD_PRESSURE,
                Temperature = makeupWaterTemperature,
                pH = 7.0
            };
            // Heat-recovery flowsheet. Makeup passes through the heat exchanger, taking heat from
            // boiler blowdown, then mixes with returned condensate into boiler feed. The cooled
            // blowdown leaves the exchanger as stream "9", the stream Solve reads as blowdown in
            // this case.
            makeup.Calculated.MAlkalinity = Stream.STANDARD_MALKALINITY;
            // Makeup mass rate is worked out exactly as in the plain diagram, so for the same
            // inputs both diagrams start from the same makeup flow.
            Velrirel.Numerics.SI.MassRate mwMassRate = (steamRate) * boilerCycles / (boilerCycles - 1);
            makeup.MassRate = mwMassRate - returnMassRate;
            makeup.InitializeStream();
            InletModel makeupModel = new InletModel(MAKEUP_STREAM_ID, makeup);

            /*************Heat Exchanger ***/
            HeatExchangerModel heatExchangerModel = new HeatExchangerModel(COOLED_STREAM_ID, MAKEUP_STREAM_ID, COOLED_STREAM_ID, BOILER_BLOWDOWN_STREAM_ID, SEWER_STREAM_ID, makeup.Pressure, steamPressure, heatRecoveryEfficiency);
            /************Mixer 2**********/
            MixerModel cooledModel = new MixerModel(BOILER_FEED_STREAM_ID, makeup.Pressure, BOILER_FEED_STREAM_ID, null);

            /**********Boiler**********/
            BoilerModel boilerMerged = new BoilerModel(BOILER_BLOWDOWN_STREAM_ID, new BoilerParameters(BOILER_BLOWDOWN_STREAM_ID, BOILER_STEAM_ID, steamPressure, new Velrirel.Numerics.SI.Percentage(100, Velrirel.Numerics.SI.Percentage.Subunit.percent), steamTemperature, boilerCycles, boilerEfficiency, heatingValueByVolume, co2EmissionFactor));
            /**********Condensate****************/
            Stream condensate = new Stream
            {
                Pressure = steamPressure,
                Temperature = returnCondensateTemperature,
                pH = 7.0
            };
            // Condensate is set up as in the plain diagram: steam pressure, return temperature,
            // the same mass rate, and initialization after all properties are set.
            condensate.Calculated.MAlkalinity = Stream.STANDARD_MALKALINITY;
            condensate.MassRate = returnMassRate;
            condensate.InitializeStream();

            InletModel condensateModel = new InletModel("5", condensate);

            /****************Outlet**********/
            OutletModel makeupBlowdown = new OutletModel("7");
            OutletModel sewermodel = new OutletModel("8");
            // Connections: makeup to exchanger to mixer, condensate to mixer, feed to boiler,
            // blowdown back into the exchanger and out to the sewer outlet, and steam to an
            // outlet. The solver options are the same as in the plain diagram.
            return new Diagram

                (new UnitModel[] {
                                 makeupModel,
                                 heatExchangerModel,
                                 cooledModel,
                                 boilerMerged,
                                 condensateModel,
                                 makeupBlowdown,
                                 sewermodel
                },


                new Bratero.Modeling.Graph.Connectors
                (
                    new List<Bratero.Modeling.Graph.Connector>
                    {
                        new Bratero.Modeling.Graph.Connector(MAKEUP_STREAM_ID, makeupModel.Id, heatExchangerModel.Id),
                        new Bratero.Modeling.Graph.Connector(COOLED_STREAM_ID, heatExchangerModel.Id, cooledModel.Id),
                        new Bratero.Modeling.Graph.Connector(BOILER_FEED_STREAM_ID, cooledModel.Id, boilerMerged.Id),
                        new Bratero.Modeling.Graph.Connector(BOILER_BLOWDOWN_STREAM_ID, boilerMerged.Id, heatExchangerModel.Id),
                        new Bratero.Modeling.Graph.Connector(BOILER_STEAM_ID, boilerMerged.Id, makeupBlowdown.Id),
                        new Bratero.Modeling.Graph.Connector(CONDENSATE_RETURN_STREAM_ID, condensateModel.Id, cooledModel.Id),
                        new Bratero.Modeling.Graph.Connector(SEWER_STREAM_ID, heatExchangerModel.Id, sewermodel.Id)
                    }
                ),

                    new Option
                    (
                        SolverMethodType.NumericalBFGS,
                        200,
                        0,
                        1e-6,
                        5
                    )
                );
        }

        /// <summary>
        /// Builds a Steam97 state from the gauge pressure with a second argument of 1 and returns
        /// its enthalpy in Btu per pound. A missing or zero pressure gives a single null.
        /// </summary>
        public static List<double?> GetSteamEnergy( double? pressure)
        {
            var ret = new List<double?>();
            if (pressure == null || pressure == 0)
            {
                return new List<double?> { null };
            }

            Velrirel.Numerics.SI.Pressure pressureSI = new Velrirel.Numerics.SI.Pressure((double)pressure, Velrirel.Numerics.SI.Pressure.Subunit.pound_per_square_inch_g);
            Velrirel.Steam.Steam97 saturationVapor = new Steam97(pressureSI, 1);
            ret.Add(saturationVapor.Enthalpy[Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound]);

            return ret;
        }

        /// <summary>
        /// Estimates a steam leak and returns five values in order: leak mass flow in lb/h,
        /// annualized water volume, water cost, annualized heat lost in MMBtu per day, and fuel
        /// cost of that heat. Any missing input returns an empty list, so callers must check the
        /// count before indexing.
        /// </summary>
        public static List<double?> SolveSteamLeaks( double? orificeSize, double? pressure, double? quantity, double? operatingDays, double? makeupWaterCost, double? makeupWaterTemperature, double? fuelCost, double? boilerEfficiency)
        {
            var ret = new List<double?>();

            if (orificeSize == null || pressure == null || quantity == null || operatingDays == null || makeupWaterCost == null || makeupWaterTemperature == null || fuelCost == null || boilerEfficiency == null)
            {
                return ret;
            }
            Velrirel.Numerics.SI.ReciprocalEnergy fuelCostSI = new Velrirel.Numerics.SI.ReciprocalEnergy((double)fuelCost, Velrirel.Numerics.SI.ReciprocalEnergy.Subunit.reciprocal_Btu_IT);

            //we are converting square inch to square feet 
            orificeSize = Velrirel.Numerics.SI.Area.Conversions.Convert(orificeSize.Value, Velrirel.Numerics.SI.Area.Subunit.square_inch, Velrirel.Numerics.SI.Area.Subunit.square_foot);
            // Efficiency becomes a decimal so that dividing by it later scales energy up, for
            // example 80 percent becomes 0.8.
            boilerEfficiency = Library.Model.DimensionalUnit.DimensionalUnitConverter.Convert(boilerEfficiency, "Fraction", "Percent", "Decimal");
            Velrirel.Numerics.SI.Pressure pressureSI = new Velrirel.Numerics.SI.Pressure((double)pressure, Velrirel.Numerics.SI.Pressure.Subunit.pound_per_square_inch_g);

            //steam mass flow
            var steamMassFlow = orificeSize * orificeSize * pressureSI[Velrirel.Numerics.SI.Pressure.Subunit.bar_g] * 0.304942 * quantity;
            // The product above, orifice area in square feet times itself, times pressure in bar
            // gauge, times the fixed coefficient and the leak count, is taken as pounds per second
            // and re-read per hour, so 0.01 lb/s becomes 36 lb/h. steamMassFlowSI keeps the
            // per-second form for the energy step.
            Velrirel.Numerics.SI.MassRate steamMassFlowSI = new Velrirel.Numerics.SI.MassRate((double)steamMassFlow, Velrirel.Numerics.SI.MassRate.Subunit.pound_per_second);
            steamMassFlow = steamMassFlowSI[Velrirel.Numerics.SI.MassRate.Subunit.pound_per_hour];
            ret.Add(steamMassFlow);

            // Makeup water properties come from Steam97 at the makeup temperature with a second
            // argument of 0. This object supplies both the value used to turn mass into volume and
            // the makeup enthalpy.
            Velrirel.Steam.Steam97 makeupWaterSpecificVolume = new Steam97(new Velrirel.Numerics.SI.Temperature((double)makeupWaterTemperature, Velrirel.Numerics.SI.Temperature.Subunit.Fahrenheit), 0);

            Velrirel.Numerics.SI.Density makeupWaterSpecificVolumeSI = (Velrirel.Numerics.SI.Density)makeupWaterSpecificVolume.SpecificVolume;

            var makeupWaterSpecificEnthalpySI = makeupWaterSpecificVolume.Enthalpy;
            var makeupWaterSpecificEnthalpy = makeupWaterSpecificEnthalpySI[Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound];

            var specificVol = makeupWaterSpecificVolumeSI[Velrirel.Numerics.SI.Density.Subunit.pound_per_cubic_foot];

            // Leak mass flow divided by the lb/ft³ value from above, then passed with operating
            // days to AnnualizeByDays.
            var annulizedMassFlowVolume = Common.Calculations.AnnualizeByDays(steamMassFlow / specificVol, new double?(operatingDays.Value));

            ret.Add(annulizedMassFlowVolume);

            // The annualized volume is treated as gallons per day and read per year, so water cost
            // is applied to a yearly volume.
            Velrirel.Numerics.SI.VolumeRate annulizedMassFlowVolumeSI = new Velrirel.Numerics.SI.VolumeRate((double)annulizedMassFlowVolume, Velrirel.Numerics.SI.VolumeRate.Subunit.gallon_per_day);

            var ApproximateCostofWater = annulizedMassFlowVolumeSI[Velrirel.Numerics.SI.VolumeRate.Subunit.gallon_per_year] * makeupWaterCost;
            ret.Add(ApproximateCostofWater);


            // The saturated-steam enthalpy at the leak pressure minus the makeup enthalpy gives
            // the heat needed per pound to replace leaked steam with fresh makeup.
            var steamingEnergy = GetSteamEnergy(pressure);


            Velrirel.Numerics.SI.SpecificEnthalpy enthalpy = new Velrirel.Numerics.SI.SpecificEnthalpy((double)(steamingEnergy[0] - makeupWaterSpecificEnthalpy), Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound);

            // Uses the per-second mass rate, and dividing by efficiency turns heat in the steam
            // into heat the fuel must supply.
            var energy = enthalpy[Velrirel.Numerics.SI.SpecificEnthalpy.Subunit.Btu_IT_per_pound] * steamMassFlowSI[Velrirel.Numerics.SI.MassRate.Subunit.pound_per_second];

            var AnnualizedEnergy = energy / boilerEfficiency;

            var annualizedHeatLost = Common.Calculations.AnnualizeByDays(AnnualizedEnergy, new double?(operatingDays.Value));
            // The annualized result is read as Btu per month, then shown in MMBtu per day. Fuel
            // cost is MMBtu per hour times the cost per MMBtu.
            Velrirel.Numerics.SI.Power annualizedHeatLostSI = new Velrirel.Numerics.SI.Power((double)annualizedHeatLost, Velrirel.Numerics.SI.Power.Subunit.Btu_IT_per_month);
            ret.Add(annualizedHeatLostSI[Velrirel.Numerics.SI.Power.Subunit.MillionBtu_IT_per_day]);
            var fuelCostOfLostEnergy = annualizedHeatLostSI[Velrirel.Numerics.SI.Power.Subunit.MillionBtu_IT_per_hour] * fuelCostSI[Velrirel.Numerics.SI.ReciprocalEnergy.Subunit.reciprocal_MillionBtu_th];
            ret.Add(fuelCostOfLostEnergy);

            return ret;
        }

        /// <summary>
        /// Savings as a percent of the current value: 25 against 200 gives 12.5. Null when either
        /// value is missing or the current value is zero.
        /// </summary>
        public static List<double?> CalculatePercent(double? savingsValue, double? annualizedCurrentValue)
        {
            if (savingsValue != null && annualizedCurrentValue != null && annualizedCurrentValue != 0)
                return new List<double?> { (savingsValue / annualizedCurrentValue) * 100 };
            else
                return new List<double?> { null };
        }

        /// <summary>
        /// Percent drop from current to proposed: 100 down to 80 gives 20, and a proposed value
        /// above current gives a negative percent. Null when current is missing or zero, or
        /// proposed is missing.
        /// </summary>
        public static List<double?> CalculatEnergyPercantage(double? currentEnergy, double? proposedEnergy)
        {
            if (currentEnergy != null && currentEnergy != 0 && proposedEnergy != null)
            {
                var energyDifference = currentEnergy - proposedEnergy;
                return new List<double?> { (energyDifference / currentEnergy) * 100 };
            }
            else
                return new List<double?> { null };
        }

        /// <summary>
        /// Fuel cost is converted from per Btu to per MMBtu, savings are divided by it, and the
        /// quotient is rescaled from MMBtu per hour to MMBtu per day, a factor of 24.
        /// </summary>
        public static List<double?> CalculateEnergySavings(double? energySavings,  double? fuelCost)
        {
            if (energySavings == null || fuelCost == null)
                return new List<double?> { null };

            fuelCost = Velrirel.Numerics.SI.ReciprocalEnergy.Conversions.Convert((double)fuelCost, Velrirel.Numerics.SI.ReciprocalEnergy.Subunit.reciprocal_Btu_IT, Velrirel.Numerics.SI.ReciprocalEnergy.Subunit.reciprocal_MillionBtu_th);

            var ret = energySavings / fuelCost;

            ret = Velrirel.Numerics.SI.Power.Conversions.Convert((double)ret, Velrirel.Numerics.SI.Power.Subunit.MillionBtu_IT_per_hour, Velrirel.Numerics.SI.Power.Subunit.MillionBtu_IT_per_day);

            return new List<double?> { ret };
        }

        /// <summary>
        /// Above 350 gives the upper-limit key and below 2 the lower-limit key, for example 1.5; 2
        /// to 350 inclusive, or null, gives a single null. This floor of 2 is higher than the
        /// BOILERCYCLE_LOWERLIMIT of 1.1 that Solve enforces.
        /// </summary>
        public static List<string> BoilerCyclesProposedUpperLimitOf350(double? value)
        {
            if (value != null && value > 350)
                return new List<string> { "BoilerCyclesUpperLimitOf350" };

            if (value != null && value < 2)
                return new List<string> { "BoilerCyclesLowerLimit2" };

            return new List<string> { null };
        }
    }
}
