/*
 * Checks the TCO calculators and lookup tables against hand-worked numbers. Each calculator takes
 * plain numbers or nulls and returns an indexable result with nullable entries, so the tests read
 * the first entry (sometimes the second) and compare it within a given number of decimal places. A
 * null input, or a zero where the tests expect a division, should give a null entry. Unit
 * conversions from Velrirel.Numerics.SI build the second, day and year inputs. The lookup tests
 * cover exact keys, a key between table rows and a key past the table.
 */
using System;
using Bratero.EnvisionPlatform.Library.Calculation.Tco;
using Velrirel.Numerics.SI;
using Xunit;

namespace Tco.Tests
{
    // Inputs arrive in the SI base units the TCO readings are stored in (seconds, m³/s, ...).
    public class CoolingWaterCycleTests
    {
        [Fact]
        public void EvaporationRate_IsRecirculationTimesDeltaFTimesFactor()
        {
            // 1000 gpm (UK), 10 °C drop = 18 °F, factor 85 % -> 1000 * 18 * 0.85 / 1000 gpm
            var r = CoolingWaterCycle.CalculateEvaporationRate(1000, 10, 85);
            // 1000 × 18 × 0.85 / 1000 = 15.3, checked to 9 decimal places.
            Assert.Equal(15.3, r[0].Value, 9);
        }

        [Fact]
        public void MakeUpAndBlowDown_FromCycles()
        {
            // The expected values match 10 × 5 / (5 − 1) = 12.5 for make-up and 10 / (5 − 1) = 2.5
            // for blow-down.
            Assert.Equal(12.5, CoolingWaterCycle.CalculateMakeUp(10, 5)[0]);
            Assert.Equal(2.5, CoolingWaterCycle.CalculateBlowDown(10, 5)[0]);
            // With cycles of 1, that divisor would be zero, and make-up is expected to be null.
            Assert.Null(CoolingWaterCycle.CalculateMakeUp(10, 1)[0]);
        }

        [Fact]
        public void MakeUpAnnualized_ScalesByDaysAndHours()
        {
            // 12 h/day, 365 days (given in hours) -> half the rate
            Assert.Equal(5, CoolingWaterCycle.CalculateMakeUpAnnualized(10, 12, 365 * 24)[0].Value, 9);
        }

        [Fact]
        public void MissingInput_GivesNull()
        {
            Assert.Null(CoolingWaterCycle.CalculateEvaporationRate(null, 10, 85)[0]);
            Assert.Null(CoolingWaterCycle.CalculateMakeUpAnnualizedWaterCost(5, null)[0]);
        }
    }

    public class AmmoniaCondensersTests
    {
        [Fact]
        public void EvaporationRate_FromCapacityAndHours()
        {
            // 100 tons, 24 h (86400 s): 100*12*24*0.85/8.34 gal/h, returned in m³/h
            var gph = 100.0 * 12 * 24 * 0.85 / 8.34;
            // 100 × 12 × 24 × 0.85 / 8.34 ≈ 2935.25 gal/h, and 3.785411784e-3 m³ per gallon gives
            // ≈ 11.11 m³/h, checked to 6 places.
            Assert.Equal(gph * 3.785411784e-3, AmmoniaCondensers.EvaporationRate(100, 86400)[0].Value, 6);
        }

        [Fact]
        public void MakeUpAndBlowDown_AddUp()
        {
            var makeUp = AmmoniaCondensers.MakeUpCalculator(10, 4)[0].Value;
            var blowDown = AmmoniaCondensers.BlowDownCalculator(10, 4)[0].Value;
            // Make-up should equal the evaporation of 10 plus the blow-down.
            Assert.Equal(10 + blowDown, makeUp, 9);
            Assert.Null(AmmoniaCondensers.EvaporationRate(null, 86400)[0]);
        }
    }

    public class ClosedLoopLeaksTests
    {
        [Fact]
        public void ChilledWater_WaterLost_ScalesByRunTime()
        {
            // 12 h a day (0.5 day), one year of operation
            var year = Time.Conversions.Convert(1, Time.Subunit.year, Time.Subunit.day);
            var r = ClosedLoopLeaksChilledWater.CalculateWaterLost(2, 0.5, year);
            // The expected value is 2 × 0.5 / 365.25 ≈ 0.0027379, which divides by the year
            // expressed in days.
            Assert.Equal(2.0 * 12 / 24 * 1 / 365.25, r[0].Value, 12);
            Assert.Equal(13, ClosedLoopLeaksChilledWater.CalculateDeltaTemperature(20, 7)[0]);
        }

        [Fact]
        public void HotWater_FuelEnergyLost_DividesByEfficiency()
        {
            // 100 / 80 % = 125; an efficiency of 0 should give null instead.
            Assert.Equal(125, ClosedLoopLeaksHotWater.CalculateFuelEnergyLost(100, 80)[0]);
            Assert.Null(ClosedLoopLeaksHotWater.CalculateFuelEnergyLost(100, 0)[0]);
            Assert.Null(ClosedLoopLeaksHotWater.CalculateEnergyLost(null, 1)[0]);
        }
    }

    public class ReducedCorrosionRatesTests
    {
        [Fact]
        public void PipeAge_CountsSecondsFromToday()
        {
            var age = ReducedCorrosionRates.CalculatePipeAge(DateTime.UtcNow.AddDays(-10))[0].Value;
            // Ten days is 864000 s; the extra 60 s allows for time passing between the two reads
            // of UtcNow.
            Assert.InRange(age, 864000, 864000 + 60);
            // DateTime.MinValue counts as a missing date and should give null.
            Assert.Null(ReducedCorrosionRates.CalculatePipeAge(DateTime.MinValue)[0]);
        }

        [Fact]
        public void RemainingLife_IsThicknessMarginOverRate()
        {
            // (10 − 4) / 0.5 = 12.
            Assert.Equal(12, ReducedCorrosionRates.RemainingLife(10, 4, 0.5)[0]);
            Assert.Null(ReducedCorrosionRates.RemainingLife(10, null, 0.5)[0]);
        }
    }

    public class AmineUnitTests
    {
        [Fact]
        public void AnnualFilterCosts_PerChangeOutInterval()
        {
            // each change-out: 50 labor + 20 per element * 4 elements * 2 housings = 210
            var month = Time.Conversions.Convert(30, Time.Subunit.day, Time.Subunit.second);
            var r = AmineUnit.CalculateAnnualFilterCosts(20, 4, month, null, 2, 50);
            Assert.Equal(210 * 365 / Time.Conversions.Convert(month, Time.Subunit.second, Time.Subunit.year), r[0].Value, 6);
            // The second entry is expected to be null for these arguments.
            Assert.Null(r[1]);
        }

        [Fact]
        public void ProductionLoss_IsEachRateOverTheLostTimeAtItsPrice()
        {
            var day = Time.Conversions.Convert(1, Time.Subunit.day, Time.Subunit.second);
            var year = Time.Conversions.Convert(1, Time.Subunit.year, Time.Subunit.second);
            // 1 MMscf/day of gas (in Nm³/day) at 0.5 per Nm³ and 0.001 m³/s of NGL at 2 per m³, one day lost once a year
            var r = AmineUnit.CalculateProductionLossAndReducedEmissions(year, null, day, null, 28316.846592, 0.5, 0.001, 2);
            // Gas: 28316.846592 × 0.5 ≈ 14158.42. NGL: 0.001 m³/s × 86400 s = 86.4 m³, × 2 =
            // 172.8. The expected total is ≈ 14331.22.
            Assert.Equal(28316.846592 * 0.5 + 86.4 * 2, r[0].Value, 3);
            // 365 × 117.11 × 1050 / 2000 ≈ 22441.2, checked to one decimal.
            Assert.Equal(365 * 117.11 * 1050 / 2000.0, r[1].Value, 1);
        }
    }

    public class HeatExchangerTests
    {
        [Fact]
        public void YearlyProduction_IsDailyRateTimesDays()
        {
            // 100 per day × 300 days = 30000.
            Assert.Equal(30000, HeatExchanger.CalculateYearlyProduction(100, 300)[0]);
            Assert.Null(HeatExchanger.CalculateYearlyProduction(100, null)[0]);
        }

        [Fact]
        public void SavedWater_IsCurrentMinusProposed()
        {
            // 1000 − 750 = 250.
            Assert.Equal(250, HeatExchanger.CalculateSavedWater(1000, 750)[0].Value, 9);
            Assert.Null(HeatExchanger.CalculateSavedWater(1000, null)[0]);
        }
    }

    public class OMNICondenserTests
    {
        [Fact]
        public void DailyProductionRate_UsesDayShareAndCapacityFactor()
        {
            // 24 h (86400 s) -> 1 day / 24 * 90 %
            Assert.Equal(100.0 / 24 * 90, OMNICondenser.CalculateDailyProductionRate(100, 86400, 90)[0].Value, 9);
            // Null operating time should give a null rate.
            Assert.Null(OMNICondenser.CalculateDailyProductionRate(100, null, 90)[0]);
        }

        [Fact]
        public void AverageRevenue_IsPriceMinusCost()
        {
            // 25 − 30 = −5, so a negative revenue is kept as it is.
            Assert.Equal(-5, OMNICondenser.CalculateAverageRevenue(25, 30)[0]);
        }
    }

    public class LookupTests
    {
        [Theory]
        [InlineData(140, 0.830)]
        [InlineData(150.5, null)]
        [InlineData(172, 1.076)]
        [InlineData(1000, 1.23)]
        public void AmmoniaEnergy_ExactKeyOrAboveTable(double pressure, double? expected)
        {
            // 140 and 172 are exact keys. 150.5 falls between keys and should give null. 1000 lies
            // past the table and should give 1.23.
            Assert.Equal(expected, AmmoniaEnergyLookup.GetPressureEnergyConsumption(pressure));
        }

        [Fact]
        public void CarbonDioxideFuelContribution_ByCode()
        {
            // Code 3 maps to 162, and a null code gives null.
            Assert.Equal(162, CarbondioxideFuelContributionLookup.GetCarbondioxideFuelContribution(3));
            Assert.Null(CarbondioxideFuelContributionLookup.GetCarbondioxideFuelContribution(null));
        }

        [Fact]
        public void ScaleThicknessFuelLoss_ByThicknessAndType()
        {
            Assert.Equal(3.9, ScaleThicknessToFuelLossLookup.GetFuelLoss(0.0010, "High Iron"));
            // 3/64 inch ≈ 0.0011906 m, passed in metres like the 0.0010 m case above it.
            Assert.Equal(4.7, ScaleThicknessToFuelLossLookup.GetFuelLoss(Length.Conversions.Convert(3.0 / 64, Length.Subunit.inch, Length.Subunit.meter), "High Iron"));
        }
    }
}
