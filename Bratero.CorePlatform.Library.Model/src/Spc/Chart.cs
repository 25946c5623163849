/*
 * Statistical process control for individual values. MrChartData turns group means into an
 * individuals and moving-range chart with control limits and a within-process standard deviation.
 * ProcessCapabilityData.FromMrChart combines that chart with raw readings and optional spec limits
 * to compute capability indices and out-of-spec fractions. SpcLimit tests values against optional
 * bounds. The chart must be built first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bratero.CorePlatform.Library.Base.Chart;
using Bratero.CorePlatform.Library.Base.TimeSeries;
using MathNet.Numerics.Distributions;
using MathNet.Numerics.Statistics;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Spc;

public class MrChartData<TGroupId> : ChartData<TGroupId> where TGroupId : new()
{
    public override ChartType ChartType => ChartType.I_MR;

    public int BeyondLimitCount { get; private set; }

    [JsonIgnore]
    public double[] Mrs { get; private set; }

    public ArrayList HighChartMrChartValues { get; set; }

    public List<TemporalDatum> MrChartValues { get; set; } = [];
    
    /// <summary>
    /// Needs at least one group: with none, the Mrs size is -1 and the array allocation throws
    /// OverflowException.
    /// </summary>
    public MrChartData(IEnumerable<Group<DateTime>> groups)
        : base(new RunningStatistics(groups.Select(x => x.Mean)), groups)
    {
        Mrs = new double[Groups.Length - 1];

        var prev = Groups[0].Mean;
        // Each moving range is the absolute difference between consecutive group means, stored
        // against the later group's identity. For example, means 10, 12 and 9 give ranges 2 and 3,
        // with a mean range of 2.5.
        for (var ri = 1; ri < Groups.Length; ri++)
        {
            var cur = Groups[ri].Mean;
            var val = Math.Abs(prev - cur);
            Mrs[ri - 1] = val;
            prev = cur;
            MrChartValues.Add(new TemporalDatum(Groups[ri].Identity, val));
        }

        // Cooked accumulates only the moving ranges, so Cooked.Mean is the average moving range
        // that every limit below is built from.
        Cooked.PushRange(Mrs);
        var udl = mFactors.A3 * Cooked.Mean;

        Group.ControlLimit.Upper = Group.Mean + udl;
        Group.ControlLimit.Lower = Group.Mean - udl;

        // The within standard deviation is the average moving range divided by d2. FromMrChart
        // uses it for Cp, Cpu, Cpl and the within-process expected fractions.
        StdDevWithin = Cooked.Mean / mFactors.d2;

        udl = 3 * mFactors.d3 * Cooked.Mean;
        Cooked.ControlLimit.Lower = Cooked.Mean - udl;

        // A moving range cannot be negative, so a negative lower range limit is clamped to zero.
        if (Cooked.ControlLimit.Lower.Value < 0)
            Cooked.ControlLimit.Lower = 0;

        Cooked.ControlLimit.Upper = Cooked.Mean * mFactors.D4;

        // Counts moving ranges outside the range-chart limits, not individual values outside the
        // group limits.
        BeyondLimitCount = Mrs.Count(x => Cooked.ControlLimit.BeyondLimits(x));
    }

    /// <summary>
    /// Uses the factors for a subgroup of two, since each moving range spans two consecutive
    /// values. As a static field, it is initialised before any constructor reads it.
    /// </summary>
    private static readonly ControlChartFactor mFactors = ControlChartFactor.Get(2);
}

public class ProcessCapabilityData<TGroupId> where TGroupId : new()
{
    public ChartData<TGroupId> ChartData { get; private set; }
    public int Observations { get; private set; }
    public double Center { get; private set; }
    public double Mean { get; private set; }
    public double StdDev { get; private set; }
    public double? Target { get; private set; }
    public double? Lsl { get; private set; }
    public double? Usl { get; private set; }
    public double? Cp { get; private set; }
    public double? Cpl { get; set; }
    public double? Cpu { get; set; }
    /// <summary>
    /// Takes the smaller of Cpu and Cpl when both exist, otherwise whichever one exists, or null
    /// when there is no spec limit. Ppk follows the same rule.
    /// </summary>
    public double? Cpk => Cpu.HasValue ? Cpl.HasValue ? Math.Min(Cpu.Value, Cpl.Value) : Cpu : Cpl;
    public double? Pp { get; private set; }
    public double? Ppl { get; set; }
    public double? Ppu { get; set; }
    public double? Ppk => Ppu.HasValue ? Ppl.HasValue ? Math.Min(Ppu.Value, Ppl.Value) : Ppu : Ppl;
    public double? Cpm { get; private set; }
    public double? ExpBelowLimitWithin { get; private set; }
    public double? ExpAboveLimitWithin { get; private set; }
    public double? ExpBelowLimitOverall { get; private set; }
    public double? ExpAboveLimitOverall { get; private set; }
    public double? ObsBelowLimit { get; private set; }
    public double? ObsAboveLimit { get; private set; }
    public Histogram Histogram { get; private set; }

    public ProcessCapabilityData() { }
    
    private ProcessCapabilityData(ChartData<TGroupId> chartData, double? lsl, double? usl, double? target)
    {
        ChartData = chartData;
        Lsl = lsl;
        Usl = usl;
        Target = target;
    }

    /// <summary>
    /// Every raw reading needs a value, because .Value throws on a null one when the histogram is
    /// built. Center and Mean both take the chart's group mean, while StdDev comes from the raw
    /// readings.
    /// </summary>
    public static ProcessCapabilityData<TGroupId> FromMrChart(List<TemporalDatum> rawData, MrChartData<TGroupId> chartData, double? lsl, double? usl, double? target)
    {
        var pcd = new ProcessCapabilityData<TGroupId>(chartData, lsl, usl, target);
        pcd.Observations = rawData.Count;
        pcd.Histogram = new Histogram(rawData.Select(x => x.Value.Value));
        pcd.Center = chartData.Group.Mean;
        pcd.Mean = chartData.Group.Mean;
        pcd.StdDev = pcd.Histogram.StdDev;

        // Cp and Pp need both limits. For example, with USL 20, LSL 10, mean 14 and within sd 1:
        // Cp is 10/6 ≈ 1.67, Cpu is 6/3 = 2 and Cpl is 4/3 ≈ 1.33, so Cpk is 1.33.
        if (pcd.Usl.HasValue)
        {
            if (pcd.Lsl.HasValue)
            {
                pcd.Cp = (pcd.Usl.Value - pcd.Lsl.Value) / (6 * chartData.StdDevWithin);
                pcd.Pp = (pcd.Usl.Value - pcd.Lsl.Value) / (6 * pcd.StdDev);

                if (pcd.Target.HasValue)
                {
                    // Cpm widens the overall sd by the distance of the mean from target. A mean 1
                    // off target with sd 1 divides by 6·√2.
                    var offSet = chartData.Group.Mean - pcd.Target.Value;
                    pcd.Cpm = (pcd.Usl.Value - pcd.Lsl.Value) / (6 * Math.Sqrt(pcd.StdDev * pcd.StdDev + offSet * offSet));
                }
            }

            pcd.Cpu = (pcd.Usl.Value - chartData.Group.Mean) / (3 * chartData.StdDevWithin);
            pcd.Ppu = (pcd.Usl.Value - chartData.Group.Mean) / (3 * pcd.StdDev);
        }

        if (pcd.Lsl.HasValue)
        {
            pcd.Cpl = (chartData.Group.Mean - pcd.Lsl.Value) / (3 * chartData.StdDevWithin);
            pcd.Ppl = (chartData.Group.Mean - pcd.Lsl.Value) / (3 * pcd.StdDev);
        }

        int belowLimit = 0;
        int aboveLimit = 0;

        foreach (var r in rawData)
        {
            // A reading below LSL skips the upper test, so it is counted once. A null reading
            // compares false both times and is counted in neither.
            if (pcd.Lsl.HasValue && r.Value < pcd.Lsl.Value)
            {
                belowLimit++;
                continue;
            }

            if (pcd.Usl.HasValue && r.Value > pcd.Usl.Value)
                aboveLimit++;
        }

        if (pcd.Usl.HasValue)
        {
            pcd.ObsAboveLimit = (double)aboveLimit / pcd.Observations;
            // Expected fractions assume a normal distribution around Center. USL 20, Center 14 and
            // sd 2 give z = 3, which is about 0.00135 above.
            pcd.ExpAboveLimitWithin = 1 - Normal.CDF(0, 1, (pcd.Usl.Value - pcd.Center) / chartData.StdDevWithin);
            pcd.ExpAboveLimitOverall = 1 - Normal.CDF(0, 1, (pcd.Usl.Value - pcd.Center) / pcd.StdDev);
        }
        if (pcd.Lsl.HasValue)
        {
            pcd.ObsBelowLimit = (double)belowLimit / pcd.Observations;
            pcd.ExpBelowLimitWithin = Normal.CDF(0, 1, (pcd.Lsl.Value - pcd.Center) / chartData.StdDevWithin);
            pcd.ExpBelowLimitOverall = Normal.CDF(0, 1, (pcd.Lsl.Value - pcd.Center) / pcd.StdDev);
        }

        return pcd;
    }

    public double GetOverallPdfAtX(double x) => Normal.PDF(Mean, StdDev, x);

    public double GetWithinPdfAtX(double x) => Normal.PDF(Mean, ChartData.StdDevWithin, x);
}

public class SpcLimit
{
    public double? Lower { get; set; }

    public double? Upper { get; set; }

    public SpcLimit() { }

    public SpcLimit(double? low, double? high)
    {
        Lower = low;
        Upper = high;
    }

    /// <summary>
    /// Comparisons are strict, so a value equal to a limit counts as inside. A missing bound is not
    /// checked, and with neither bound set nothing is beyond.
    /// </summary>
    public bool BeyondLimits(double value)
    {
        if (Lower.HasValue)
        {
            if (Upper.HasValue)
                return value < Lower.Value || value > Upper.Value;

            return value < Lower.Value;
        }

        return Upper.HasValue && value > Upper.Value;
    }

}
