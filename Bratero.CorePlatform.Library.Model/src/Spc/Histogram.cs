/*
 * Builds a fixed-width histogram. The width comes from the sample deviation and the point count,
 * and the bin count from the data span divided by that width. Each value falls into the bin given
 * by its offset from the minimum. GetDensity divides a bin count by points times width, so with a
 * positive width the densities times the width sum to 1.
 */
using MathNet.Numerics.Statistics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.CorePlatform.Library.Model.Spc
{
    public class Histogram
    {
        public Double Min { get; private set; }
        public Double Max { get; private set; }
        public Double StdDev { get; private set; }
        public Double StdDevPop { get; private set; }
        public Double Width { get; private set; }
        public Double FirstMidpoint { get { return Min + Width / 2.0; } }
        public Int32 DataPoints { get; private set; }
        public Int32[] Counts { get; private set; }

        public Double GetDensity(Int32 i)
        {
            return Counts[i] / (DataPoints * Width);
        }

        public Histogram(IEnumerable<Double> data)
        {
            StdDev = data.StandardDeviation();
            StdDevPop = data.PopulationStandardDeviation();
            Min = data.Minimum();
            Max = data.Maximum();
            var n = data.Count();

            // For example, s = 2 and n = 8 give 3.5·2·0.5 = 3.5. A single point gives a NaN standard
            // deviation, and equal values give a width of 0.
            Width = 3.5 * StdDev * Math.Pow(n, -1.0 / 3.0);

            if (Width > 0)
            {
                // For example, min 0, max 7 and width 3.5 give 2 bins; a value of 7 computes slot
                // 2 and is clamped to bin 1.
                Counts = new Int32[(Int32)Math.Ceiling((Max - Min) / Width)];
            }
            else
            {
                Counts = new Int32[1];
            }

            foreach (var d in data)
            {
                // Written as !(Width > 0) so that a NaN width also takes the single-bin branch.
                if (!(Width > 0))
                {
                    Counts[0]++;
                }
                else
                {
                    var tempBinSlot = (Int32)((d - Min) / Width);
                    Counts[Math.Min(tempBinSlot, Counts.Length - 1)]++; // Max falls in the last bin
                }
            }
            // Each point is counted in exactly one bin, so this equals the point count.
            DataPoints = Counts.Sum();
        }
    }
}
