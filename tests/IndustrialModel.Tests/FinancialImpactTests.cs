/*
 * Checks how annual figures are broken into monthly records keyed by zero-padded year-month text
 * and tagged with fiscal year and quarter. LoadProjectFiscalBreakOutSet takes a project id, value
 * type, timing, fiscal period, an integer, the annual amount and value, and a start date. The
 * ProjectOverview version also takes an optional end date. GetFiscalYearQuarter maps a calendar
 * month to a fiscal year and quarter for each period type.
 */
using System;
using System.Linq;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.Industrial.Library.Model.FinancialImpact;
using Bratero.IndustrialPlatform.Library.Model.FinancialImpact;
using Xunit;

namespace IndustrialModel.Tests
{
    public class FinancialImpactTests
    {
        [Fact]
        public void PhasedBreakoutSpreadsTheAnnualFiguresMonthly()
        {
            var project = new ProjectBase();

            // 1200 and 2400 spread over twelve months give 100 and 200 a month, starting in the
            // start date's month.
            project.LoadProjectFiscalBreakOutSet(7, EroiValueType.Assets, AssignmentTimeType.Phased, FiscalPeriodType.OctSep, 1, 1200, 2400, new DateTime(2024, 9, 15));

            Assert.Equal(12, project.FinancialBreakOuts.Count);
            Assert.All(project.FinancialBreakOuts, b => Assert.Equal(100, b.Amount));
            Assert.All(project.FinancialBreakOuts, b => Assert.Equal(200, b.Value));
            var first = project.FinancialBreakOuts.First();
            // Under OctSep, September closes Q4 of fiscal 2024 and October opens Q1 of fiscal
            // 2025.
            Assert.Equal("2024-09", first.BreakOutYearMonth);
            Assert.Equal((2024, 4), (first.FiscalYear, first.FiscalQuarter));
            var october = project.FinancialBreakOuts[1];
            Assert.Equal((2025, 1), (october.FiscalYear, october.FiscalQuarter));
        }

        [Fact]
        public void OverviewBreakoutsRunThroughTheContractEndMonthWithPaddedKeys()
        {
            var overview = new ProjectOverview();

            // Project 7 runs from March to its December end date: ten months at 1200/12 = 100 sum
            // to 1000. Project 8 has no end date and sums the full 1200. The immediate project 9
            // gets a single record in March.
            overview.LoadProjectFiscalBreakOutSet(7, EroiValueType.Assets, AssignmentTimeType.Phased, FiscalPeriodType.JanDec, 0, 1200, 2400, new DateTime(2025, 3, 15), new DateTime(2025, 12, 1));
            overview.LoadProjectFiscalBreakOutSet(8, EroiValueType.Assets, AssignmentTimeType.Phased, FiscalPeriodType.JanDec, 1, 1200, 2400, new DateTime(2025, 3, 15), null);
            overview.LoadProjectFiscalBreakOutSet(9, EroiValueType.Assets, AssignmentTimeType.Immediate, FiscalPeriodType.JanDec, 0, 1200, 2400, new DateTime(2025, 3, 15), null);

            var contract = overview.FinancialBreakOuts.Where(b => b.FinancialImpactProjectId == 7).OrderBy(b => b.BreakOutYearMonth).ToList();
            Assert.Equal(10, contract.Count);
            Assert.Equal(("2025-03", "2025-12"), (contract.First().BreakOutYearMonth, contract.Last().BreakOutYearMonth));
            Assert.Equal(1000, contract.Sum(b => b.Amount), 9);
            Assert.Equal(1200, overview.FinancialBreakOuts.Where(b => b.FinancialImpactProjectId == 8).Sum(b => b.Amount), 9);
            Assert.Equal("2025-03", overview.FinancialBreakOuts.Single(b => b.FinancialImpactProjectId == 9).BreakOutYearMonth);
        }

        [Fact]
        public void ImmediateTimingKeepsTheExistingBreakouts()
        {
            var project = new ProjectBase();

            // Unlike the overview, ProjectBase adds no record at all for immediate timing.
            project.LoadProjectFiscalBreakOutSet(7, EroiValueType.Assets, AssignmentTimeType.Immediate, FiscalPeriodType.JanDec, 1, 1200, 2400, new DateTime(2024, 1, 1));

            Assert.Empty(project.FinancialBreakOuts);
        }

        /// <summary>
        /// The fiscal year is the calendar year in which the period ends, and quarters count
        /// three-month blocks from the period's first month. So AprMar puts April 2024 in Q1 of
        /// 2025, and DecNov puts February 2024 in Q1 of 2024 (December 2023 to February 2024).
        /// </summary>
        [Theory]
        [InlineData(FiscalPeriodType.JanDec, 2024, 5, 2024, 2)]
        [InlineData(FiscalPeriodType.JanDec, 2024, 12, 2024, 4)]
        [InlineData(FiscalPeriodType.AprMar, 2024, 3, 2024, 4)]
        [InlineData(FiscalPeriodType.AprMar, 2024, 4, 2025, 1)]
        [InlineData(FiscalPeriodType.JulJun, 2024, 6, 2024, 4)]
        [InlineData(FiscalPeriodType.JulJun, 2024, 7, 2025, 1)]
        [InlineData(FiscalPeriodType.OctSep, 2024, 1, 2024, 2)]
        [InlineData(FiscalPeriodType.DecNov, 2024, 12, 2025, 1)]
        [InlineData(FiscalPeriodType.DecNov, 2024, 2, 2024, 1)]
        public void FiscalYearAndQuarterStartAtThePeriodsFirstMonth(FiscalPeriodType type, int year, int month, int fiscalYear, int quarter)
        {
            var result = ProjectBase.GetFiscalYearQuarter(type, year, month);

            Assert.Equal(fiscalYear, result.Key);
            Assert.Equal(quarter, result.Value);
        }
    }
}
