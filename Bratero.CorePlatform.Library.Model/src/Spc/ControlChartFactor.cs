/*
 * Supplies control chart constants for a subgroup size n. Get reads a static table indexed by n
 * for sizes 2 to 25. For larger sizes it copies the NaN row 0 and computes B3, B4 and C4 from
 * formulas. GetC4 takes the ratio of two half-integer factorials from NOverTwoFactorial, which
 * calls MathNet's Factorial for even arguments and a product loop times √π for odd ones.
 */
using MathNet.Numerics;
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Spc
{
    /// <summary>
    /// Control chart constants for subgroup size n.
    /// </summary>
    public sealed class ControlChartFactor
    {
        /// <summary>
        /// Short alias for filling table entries that hold no constant, such as D3 for n up to 6
        /// and B3 for n up to 5.
        /// </summary>
        private const double NaN = double.NaN;

        static ControlChartFactor()
        {
            MCachedFactorials = new Dictionary<int, double>();
        }

        /// <summary>
        /// n is the subgroup size the row belongs to; the private setters let only this class
        /// change values, which Get does on its fresh copies.
        /// </summary>
        public Int32 n { get; private set; }
        public Double d2 { get; private set; }
        public Double d3 { get; private set; }
        public Double C4 { get; private set; }
        public Double A2 { get; private set; }
        public Double D3 { get; private set; }
        public Double D4 { get; private set; }
        public Double A3 { get; private set; }
        public Double B3 { get; private set; }
        public Double B4 { get; private set; }

        /// <summary>
        /// Arguments follow the table's column order n, d2, d3, C4, A2, D3, D4, A3, B3, B4; the
        /// parameter named d3 fills D3, while d3Lower fills the lowercase d3.
        /// </summary>
        public ControlChartFactor(Int32 nLower, Double d2Lower, Double d3Lower, Double c4, Double a2, Double d3,
            Double d4, Double a3, Double b3, Double b4)
        {
            n = nLower;
            d2 = d2Lower;
            this.d3 = d3Lower;
            C4 = c4;
            A2 = a2;
            D3 = d3;
            D4 = d4;
            A3 = a3;
            B3 = b3;
            B4 = b4;
        }

        /// <summary>
        /// For n from 2 to 25 the table row is returned as it is. For larger n, B3 and B4 are
        /// approximated as 1 ± 3/√(2n); for n = 50 that gives 1 ± 0.3, or 0.7 and 1.3. The other
        /// factors keep the NaN values of row 0.
        /// </summary>
        public static ControlChartFactor Get(Int32 n)
        {
            // Rows 0 and 1 exist only so that indexes line up, so sizes below 2 are rejected here.
            if (n < 2)
            {
                throw new ArgumentOutOfRangeException("n", "n must be >= 2.");
            }
            else if (n < MFactors.Length)
            {
                // The table is indexed by n, so the row order must match n.
                return MFactors[n];
            }
            else
            {
                // Builds a new object rather than changing row 0, so the shared table is left
                // intact.
                var factor = new ControlChartFactor(MFactors[0].n, MFactors[0].d2, MFactors[0].d3, MFactors[0].C4,
                                                    MFactors[0].A2, MFactors[0].D3, MFactors[0].D4, MFactors[0].A3,
                                                    MFactors[0].B3, MFactors[0].B4);
                var temp = 3.0 / Math.Sqrt(2.0 * n);
                factor.B3 = 1 - temp;
                factor.B4 = 1 + temp;
                // MFactors.Length is 26, so every n from 26 up gets C4 from the formula; GetC4
                // handles these sizes because n - 3 is never negative.
                factor.C4 = ControlChartFactor.GetC4(n);
                return factor;
            }
        }

        /// <summary>
        /// (n/2)!: an even n gives the integer factorial, an odd n the half-integer one,
        /// Γ(n/2 + 1); for n = 5 that is 2.5! = 3.323.
        /// </summary>
        public static double NOverTwoFactorial(int n)
        {
            if (n < 0)
            {
                throw new ArgumentException("n cannot be negative.", "n");
            }
            // For example, n = 4 gives 2! = 2.
            if (n % 2 == 0) // faster integer factorials
            {
                var wholePart = n / 2;
                return SpecialFunctions.Factorial(wholePart);
            }
            else
            {
                // For n = 3 the loop starts at 1.5, steps once to 0.5 giving 0.75, and √π turns
                // this into Γ(2.5) ≈ 1.329; n = 1 skips the loop and gives 0.5·√π ≈ 0.886.
                var tempValue = n / 2.0;
                var factorial = tempValue;
                // The loop stops once the factor 0.5 has been used, because Γ(1/2) = √π supplies
                // the rest of the product.
                while (tempValue > 0.5)
                {
                    --tempValue;
                    factorial = factorial * tempValue;
                }
                return factorial * Math.Sqrt(Math.PI);
            }
        }

        /// <summary>
        /// c4(n) = √(2/(n-1))·Γ(n/2)/Γ((n-1)/2), where Γ(n/2) = ((n-2)/2)!: for n = 30 this gives √(2/29)·14!/13.5!.
        /// </summary>
        public static double GetC4(int n)
        {
            // Needs n ≥ 3, since n = 2 passes -1 to NOverTwoFactorial, which throws. For n = 3
            // this is 1·0.886/0! ≈ 0.886, which agrees with the table's 0.8862.
            return Math.Sqrt(2.0 / (n - 1.0)) * NOverTwoFactorial(n - 2) / NOverTwoFactorial(n - 3);
        }

        private static Dictionary<int, Double> MCachedFactorials;

        /// <summary>
        /// Each row sits at the index equal to its n, and row 0 doubles as the NaN template that
        /// Get copies for sizes beyond the table.
        /// </summary>
        private static ControlChartFactor[] MFactors = new ControlChartFactor[]
        {
            new ControlChartFactor(0,NaN,NaN,NaN,NaN,NaN,NaN,NaN,NaN,NaN),
            new ControlChartFactor(1,NaN,NaN,NaN,NaN,NaN,NaN,NaN,NaN,NaN), // n = 0 & n = 1 are skipped over just to align things
            new ControlChartFactor(2, 1.128, 0.8525, 0.7979, 1.880, NaN, 3.267, 2.659, NaN, 3.267),
            new ControlChartFactor(3, 1.693, 0.8884, 0.8862, 1.023, NaN, 2.574, 1.954, NaN, 2.568),
            new ControlChartFactor(4, 2.059, 0.8798, 0.9213, 0.729, NaN, 2.282, 1.628, NaN, 2.266),
            new ControlChartFactor(5, 2.326, 0.8641, 0.94, 0.577, NaN, 2.114, 1.427, NaN, 2.089),
            new ControlChartFactor(6, 2.534, 0.8480, 0.9515, 0.483, NaN, 2.004, 1.287, 0.030, 1.970),
            new ControlChartFactor(7, 2.704, 0.8332, 0.9594, 0.419, 0.076, 1.924, 1.182, 0.118, 1.882),
            new ControlChartFactor(8, 2.847, 0.8198, 0.9650, 0.373, 0.136, 1.864, 1.099, 0.185, 1.815),
            new ControlChartFactor(9, 2.970, 0.8078, 0.9693, 0.337, 0.184, 1.816, 1.032, 0.239, 1.761),
            new ControlChartFactor(10, 3.078, 0.7971, 0.9727, 0.308, 0.223, 1.777, 0.975, 0.284, 1.716),
            new ControlChartFactor(11, 3.173, 0.7873, 0.9754, 0.285, 0.256, 1.744, 0.927, 0.321, 1.679),
            new ControlChartFactor(12, 3.258, 0.7785, 0.9776, 0.266, 0.283, 1.717, 0.886, 0.354, 1.646),
            new ControlChartFactor(13, 3.336, 0.7704, 0.9794, 0.249, 0.307, 1.693, 0.850, 0.382, 1.618),
            new ControlChartFactor(14, 3.407, 0.7630, 0.9810, 0.235, 0.328, 1.672, 0.817, 0.406, 1.594),
            new ControlChartFactor(15, 3.472, 0.7562, 0.9823, 0.223, 0.347, 1.653, 0.789, 0.428, 1.572),
            new ControlChartFactor(16, 3.532, 0.7499, 0.9835, 0.212, 0.363, 1.637, 0.763, 0.448, 1.552),
            new ControlChartFactor(17, 3.588, 0.7441, 0.9845, 0.203, 0.378, 1.621, 0.739, 0.466, 1.534),
            new ControlChartFactor(18, 3.640, 0.7386, 0.9854, 0.194, 0.391, 1.607, 0.718, 0.482, 1.518),
            new ControlChartFactor(19, 3.689, 0.7335, 0.9862, 0.187, 0.403, 1.597, 0.698, 0.497, 1.503),
            new ControlChartFactor(20, 3.735, 0.7287, 0.9869, 0.180, 0.415, 1.585, 0.680, 0.510, 1.490),
            new ControlChartFactor(21, 3.778, 0.7272, 0.9876, 0.173, 0.425, 1.575, 0.663, 0.523, 1.477),
            new ControlChartFactor(22, 3.819, 0.7199, 0.9882, 0.167, 0.434, 1.566, 0.647, 0.534, 1.466),
            new ControlChartFactor(23, 3.858, 0.7159, 0.9887, 0.162, 0.443, 1.557, 0.633, 0.545, 1.455),
            new ControlChartFactor(24, 3.895, 0.7121, 0.9892, 0.157, 0.451, 1.548, 0.619, 0.555, 1.445),
            new ControlChartFactor(25, 3.931, 0.7084, 0.9896, 0.153, 0.459, 1.541, 0.606, 0.565, 1.435)
        };
    }
}
