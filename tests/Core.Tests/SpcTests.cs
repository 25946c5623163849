/*
 * Checks the individuals and moving-range control chart, the process capability figures built from
 * it, the control-chart factor table and histogram binning. Chart turns readings into an
 * MrChartData with one reading per hour from Start. The capability tests also pass the same
 * readings as TemporalDatum to ProcessCapabilityData.FromMrChart together with that chart. Cp and
 * Cpk are checked against the chart's within sigma, the mean moving range divided by 1.128, and Pp
 * and Ppk against the sample standard deviation of the raw readings.
 */
using System;
using System.Linq;
using Bratero.CorePlatform.Library.Base.TimeSeries;
using Bratero.CorePlatform.Library.Model.Spc;
using Xunit;

namespace Core.Tests
{
    public class SpcTests
    {
        // Individual readings with moving ranges 2,1,3,1,2,2,1,2,2 (mean 16/9).
        private static readonly double[] Readings = { 10, 12, 11, 14, 13, 11, 13, 12, 10, 12 };
        /// <summary>
        /// A fixed start makes every reading's identity predictable, so a test can name the exact
        /// timestamp a moving range is tied to.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 1, 1);

        /// <summary>
        /// Reading i is stamped Start plus i hours, so the moving range between readings i-1 and i
        /// can be matched to a known time.
        /// </summary>
        private static MrChartData<DateTime> Chart(double[] values) =>
            new MrChartData<DateTime>(values.Select((v, i) => new Group<DateTime>(Start.AddHours(i), v)));

        [Fact]
        public void MrChart_LimitsFromAverageMovingRange()
        {
            var chart = Chart(Readings);
            // The nine moving ranges sum to 16, so the mean moving range is 16/9, about 1.778.
            double mrBar = 16.0 / 9.0;

            Assert.Equal(new double[] { 2, 1, 3, 1, 2, 2, 1, 2, 2 }, chart.Mrs);
            // The readings sum to 118 over 10 values, which gives a centre line of 11.8.
            Assert.Equal(11.8, chart.Group.Mean, 10);
            // 2.659 is 3/1.128, so the individuals limits are the mean plus or minus three within
            // sigmas: 11.8 ± 4.727 gives about 16.527 and 7.073.
            Assert.Equal(11.8 + 2.659 * mrBar, chart.Group.ControlLimit.Upper.Value, 10);
            Assert.Equal(11.8 - 2.659 * mrBar, chart.Group.ControlLimit.Lower.Value, 10);
            // The moving-range upper limit is 3.267 × 1.778, about 5.808. The lower limit is
            // exactly 0, not a tolerance match.
            Assert.Equal(3.267 * mrBar, chart.Cooked.ControlLimit.Upper.Value, 10);
            Assert.Equal(0, chart.Cooked.ControlLimit.Lower.Value);
            // 1.778 / 1.128 gives a within sigma of about 1.576.
            Assert.Equal(mrBar / 1.128, chart.StdDevWithin, 10);
            // The largest moving range is 3, well under 5.808, so no range is flagged.
            Assert.Equal(0, chart.BeyondLimitCount);
            // The first moving range spans readings 0 and 1 and carries the later reading's time,
            // Start plus one hour.
            Assert.Equal(Start.AddHours(1), chart.MrChartValues[0].Identity);
            Assert.Equal(2, chart.MrChartValues[0].Value);
        }

        [Fact]
        public void MrChart_CountsMovingRangesBeyondUpperLimit()
        {
            // There are seven moving ranges of 0.5, then 9.5, then 0.5, so the mean range is
            // 13.5/9 = 1.5 and the range limit is 3.267 × 1.5 = 4.9. Only the jump to 20 exceeds
            // it. The mean is 12.25 and the individuals limits are 12.25 ± 3.99, so both 20 and
            // 20.5 fall outside.
            var chart = Chart(new double[] { 10, 10.5, 10, 10.5, 10, 10.5, 10, 10.5, 20, 20.5 });

            Assert.Equal(1, chart.BeyondLimitCount);
            Assert.Equal(2, chart.GetGroupCountOutsideLimits());
        }

        [Fact]
        public void ProcessCapability_FromMrChart()
        {
            var chart = Chart(Readings);
            var raw = Readings.Select((v, i) => new TemporalDatum(Start.AddHours(i), v)).ToList();

            // Judging by the expected values, the numbers are lower spec 8, upper spec 15 and
            // target 12. The spec width is therefore 7, and the mean's offset from target is -0.2,
            // which squares to 0.04.
            var pc = ProcessCapabilityData<DateTime>.FromMrChart(raw, chart, 8, 15, 12);

            double sigmaWithin = 16.0 / 9.0 / 1.128;
            // The squared deviations from 11.8 sum to 15.6. Divided by n-1 = 9 this gives 1.733,
            // so s is about 1.317.
            double s = Math.Sqrt(Readings.Sum(x => (x - 11.8) * (x - 11.8)) / 9);
            Assert.Equal(10, pc.Observations);
            Assert.Equal(s, pc.StdDev, 10);
            Assert.Equal(7 / (6 * sigmaWithin), pc.Cp.Value, 10);
            // The upper side is nearer the mean (3.2 against 3.8 to the lower limit), so Cpk is
            // the upper index, 3.2 / (3 × 1.576), about 0.677.
            Assert.Equal((15 - 11.8) / (3 * sigmaWithin), pc.Cpk.Value, 10);
            Assert.Equal(7 / (6 * s), pc.Pp.Value, 10);
            Assert.Equal((15 - 11.8) / (3 * s), pc.Ppk.Value, 10);
            // Cpm widens sigma by the offset from target: 7 / (6 × √(1.733 + 0.04)), about 0.876.
            Assert.Equal(7 / (6 * Math.Sqrt(s * s + 0.04)), pc.Cpm.Value, 10);
            // Every reading lies between 8 and 15, so neither tail holds any observations.
            Assert.Equal(0, pc.ObsAboveLimit);
            Assert.Equal(0, pc.ObsBelowLimit);
            Assert.Equal(10, pc.Histogram.DataPoints);
        }

        [Fact]
        public void ProcessCapability_OneSidedLimitGivesOnlyThatSide()
        {
            var chart = Chart(Readings);
            var raw = Readings.Select((v, i) => new TemporalDatum(Start.AddHours(i), v)).ToList();

            // Only the upper limit of 13.5 is given, with no lower limit and no target. Indices
            // that need the missing side must come back null.
            var pc = ProcessCapabilityData<DateTime>.FromMrChart(raw, chart, null, 13.5, null);

            Assert.Null(pc.Cp);
            Assert.Null(pc.Cpl);
            // With one side present, Cpk is just that side's index.
            Assert.Equal(pc.Cpu, pc.Cpk);
            // Only the reading 14 exceeds 13.5, so 1 of 10 readings gives a fraction of 0.1.
            Assert.Equal(0.1, pc.ObsAboveLimit.Value, 10);
        }

        [Theory]
        [InlineData(2, 1.128, 0.8525, 0.7979, 1.880, 3.267, 2.659)]
        [InlineData(5, 2.326, 0.8641, 0.94, 0.577, 2.114, 1.427)]
        [InlineData(17, 3.588, 0.7441, 0.9845, 0.203, 1.621, 0.739)]
        [InlineData(23, 3.858, 0.7159, 0.9887, 0.162, 1.557, 0.633)]
        [InlineData(25, 3.931, 0.7084, 0.9896, 0.153, 1.541, 0.606)]
        public void ControlChartFactor_TableValues(int n, double d2, double d3, double c4, double a2, double d4, double a3)
        {
            // The rows cover both ends of the table (n = 2 and 25) and points in between, and
            // every factor is compared exactly.
            var f = ControlChartFactor.Get(n);

            Assert.Equal(n, f.n);
            Assert.Equal(d2, f.d2);
            Assert.Equal(d3, f.d3);
            Assert.Equal(c4, f.C4);
            Assert.Equal(a2, f.A2);
            Assert.Equal(d4, f.D4);
            Assert.Equal(a3, f.A3);
        }

        [Fact]
        public void ControlChartFactor_TableFactorsFallWithSubgroupSize()
        {
            // Range(2, 24) yields n = 2 through 25, the whole table, in ascending order.
            var rows = Enumerable.Range(2, 24).Select(ControlChartFactor.Get).ToList();

            for (int i = 1; i < rows.Count; i++)
            {
                Assert.True(rows[i].d2 > rows[i - 1].d2, $"d2 at n={rows[i].n}");
                // The d3 check is waived only for the n = 3 row, which is compared with n = 2.
                // From n = 4 on, d3 must fall strictly.
                Assert.True(rows[i].n <= 3 || rows[i].d3 < rows[i - 1].d3, $"d3 at n={rows[i].n}");
                Assert.True(rows[i].D4 < rows[i - 1].D4, $"D4 at n={rows[i].n}");
                Assert.True(rows[i].A2 < rows[i - 1].A2, $"A2 at n={rows[i].n}");
            }
        }

        [Fact]
        public void ControlChartFactor_BeyondTableApproximatesB3B4_AndRejectsBelowTwo()
        {
            // n = 50 lies past the table. The expected B3 and B4 match 1 ∓ 3/√(2n), since 3/√100 =
            // 0.3.
            var f = ControlChartFactor.Get(50);

            Assert.Equal(0.7, f.B3, 10);
            Assert.Equal(1.3, f.B4, 10);
            // Past the table d2 is not approximated and comes back as NaN, so callers must check
            // for it.
            Assert.True(double.IsNaN(f.d2));
            // A subgroup of one has no range, so n = 1 is rejected with an exception rather than
            // given a factor row.
            Assert.Throws<ArgumentOutOfRangeException>(() => ControlChartFactor.Get(1));
        }

        // Exact c4(n) = √(2/(n-1))·Γ(n/2)/Γ((n-1)/2).
        [Theory]
        [InlineData(26, 0.99005246884091)]
        [InlineData(27, 0.99043303920945)]
        [InlineData(50, 0.99491130466973)]
        public void ControlChartFactor_BeyondTableC4IsExact(int n, double c4)
        {
            // Beyond the table, C4 is checked to 12 decimals, so it must be computed from the
            // formula rather than approximated.
            Assert.Equal(c4, ControlChartFactor.Get(n).C4, 12);
        }

        [Fact]
        public void Histogram_RangeAWholeNumberOfWidthsPutsMaxInLastBin()
        {
            // s = 2, n = 8: width 3.5, range 7.
            var h = new Histogram(new double[] { 0, 7, 5, 3, 4, 4, 4, 5 });

            Assert.Equal(3.5, h.Width, 12);
            // With width 3.5 the bins are [0, 3.5) and [3.5, 7]. Only 0 and 3 fall in the first
            // bin. The maximum 7 sits exactly on the last edge and must be counted in the second
            // bin, not in a third one.
            Assert.Equal(new[] { 2, 6 }, h.Counts);
        }
    }
}
