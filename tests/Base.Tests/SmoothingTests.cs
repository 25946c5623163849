/*
 * Checks the Bratero.Numerics smoothing code. It runs EquallySpacedLoess on exact polynomials, on
 * noisy series and series with outliers, on short series and on bad settings, then tests the
 * weighted regression fits, MatrixDouble arithmetic and the LU solver. Polynomial inputs come from
 * a coefficient table indexed by degree, so an exact fit can be compared with known coefficients.
 * The noisy series uses a fixed seed, so every run sees the same data.
 */
using System;
using System.Linq;
using Bratero.Numerics;
using Bratero.Numerics.Smoothing;
using Xunit;

namespace Base.Tests
{
    public class SmoothingTests
    {
        /// <summary>
        /// Row k holds the coefficients of the degree-k test polynomial, lowest power first. Row 0
        /// is null so that the degree can index the table directly.
        /// </summary>
        private static readonly double[][] Coefficients =
        {
            null,
            new[] { 1.5, 0.75 },
            new[] { 2.0, -0.5, 0.1 },
            new[] { 1.0, 0.5, -0.02, 0.003 },
        };

        private static double Poly(int degree, double x) =>
            Coefficients[degree].Select((c, k) => c * Math.Pow(x, k)).Sum();

        private static double[] Noisy(int n)
        {
            var random = new Random(7);
            // Each point is sin(i/8) plus uniform noise between -0.3 and 0.3, and seed 7 keeps the
            // series the same on every run.
            return Enumerable.Range(0, n).Select(i => Math.Sin(i / 8.0) + (random.NextDouble() - 0.5) * 0.6).ToArray();
        }

        private static double[] Smooth(double[] y, int window, int degree, int iterations = 0) =>
            new EquallySpacedLoess(y, new FitParameters { WindowSize = window, RobustIterations = iterations, PolyDegree = degree }).SmoothData();

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void LoessKeepsAPolynomialOfItsOwnDegreeEvenAtTheEdges(int degree)
        {
            var y = Enumerable.Range(0, 40).Select(i => Poly(degree, i)).ToArray();
            var smoothed = Smooth(y, 9, degree);
            for (var i = 0; i < y.Length; i++)
                Assert.Equal(y[i], smoothed[i], 1e-6 * Math.Max(1, Math.Abs(y[i])));
        }

        [Fact]
        public void LoessBringsANoisySeriesCloserToTheSignal()
        {
            var noisy = Noisy(200);
            var smoothed = Smooth(noisy, 21, 2, 2);
            double Rms(double[] a) => Math.Sqrt(a.Select((v, i) => Math.Pow(v - Math.Sin(i / 8.0), 2)).Average());
            // The smoothed series must sit at less than half the noisy series' RMS distance from
            // the true sine.
            Assert.True(Rms(smoothed) < Rms(noisy) / 2, $"{Rms(smoothed)} vs {Rms(noisy)}");
        }

        [Fact]
        public void RobustIterationsIgnoreOutliers()
        {
            var y = Noisy(200);
            // Two points are set to 20, far outside the sine's range. With two robust iterations,
            // the smoothed values at those points must stay within 0.5 of the signal.
            y[50] = y[120] = 20;
            var smoothed = Smooth(y, 21, 2, 2);
            Assert.True(Math.Abs(smoothed[50] - Math.Sin(50 / 8.0)) < 0.5, $"{smoothed[50]}");
            Assert.True(Math.Abs(smoothed[120] - Math.Sin(120 / 8.0)) < 0.5, $"{smoothed[120]}");
        }

        [Fact]
        public void AnEvenWindowIsWidenedToTheNextOddOne()
        {
            var noisy = Noisy(50);
            // A window of 10 must give exactly the same output as a window of 11.
            Assert.Equal(Smooth(noisy, 11, 1), Smooth(noisy, 10, 1));
        }

        [Theory]
        [InlineData(new[] { 3.0, 6.0, 9.0 }, new[] { 5.0, 6.0, 7.0 })]
        [InlineData(new[] { 2.0, 4.0 }, new[] { 3.0, 3.0 })]
        [InlineData(new[] { 8.0 }, new[] { 8.0 })]
        public void SeriesOfThreeOrFewerPointsAreAveraged(double[] y, double[] expected)
        {
            // Short series skip the fit. Two points both become their mean, 3, and a single point
            // is returned as it is, while three points come out 5, 6, 7 rather than all 6.
            Assert.Equal(expected, Smooth(y, 5, 2));
        }

        [Fact]
        public void InvalidSettingsAreRejected()
        {
            var y = new double[10];
            // xUnit's Assert.Throws matches the exact type, so the first call must throw
            // ArgumentOutOfRangeException and the second must throw a plain ArgumentException, not
            // a subclass.
            Assert.Throws<ArgumentOutOfRangeException>(() => new EquallySpacedLoess(y, 11, 5, 1));
            Assert.Throws<ArgumentException>(() => new EquallySpacedLoess(y, 0, 5, 4));
        }

        private static readonly Func<int, SubArrayDouble, SubArrayDouble, double[]>[] Fits =
        {
            null,
            EquallySpacedWeightedLinearRegression.Fit,
            EquallySpacedWeightedQuadraticRegression.Fit,
            EquallySpacedWeightedCubicRegression.Fit,
        };

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void WeightedRegressionFindsTheCoefficientsInAbsoluteX(int degree)
        {
            // x runs from the offset 5 upwards; zero weights drop points from the fit.
            const int offset = 5;
            // The weights at positions 0, 4 and 9 are zero, which removes those points and leaves
            // seven weighted points, enough for a cubic.
            var weights = new[] { 0.0, 0.3, 1.0, 0.8, 0.0, 0.5, 1.0, 0.2, 0.9, 0.0 };
            var y = Enumerable.Range(0, weights.Length).Select(i => Poly(degree, offset + i)).ToArray();
            y[0] = y[4] = 1e6; // ignored because their weight is zero
            var fit = Fits[degree](offset, new SubArrayDouble(y), new SubArrayDouble(weights));
            // The result holds degree + 1 coefficients, lowest power first, in absolute x rather
            // than relative to the offset.
            Assert.Equal(degree + 1, fit.Length);
            for (var k = 0; k <= degree; k++)
                Assert.Equal(Coefficients[degree][k], fit[k], 1e-7);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void WeightedRegressionRejectsMismatchedLengths(int degree)
        {
            // Five values paired with four weights must be refused.
            Assert.Throws<ArgumentException>(() => Fits[degree](0, new SubArrayDouble(new double[5]), new SubArrayDouble(new double[4])));
        }

        [Fact]
        public void MatrixProductFollowsTheShapes()
        {
            var a = new MatrixDouble(2, 3, new double[] { 1, 2, 3, 4, 5, 6 });
            var b = new MatrixDouble(3, 2, new double[] { 7, 8, 9, 10, 11, 12 });
            var c = a * b;
            Assert.Equal((2, 2), (c.Rows, c.Cols));
            // Data is read row by row, so c[0,0] is 1·7 + 2·9 + 3·11 = 58. a * a pairs 3 columns
            // with 2 rows and must throw, and so must 3 values for a 2×2 matrix.
            Assert.Equal(new double[] { 58, 64, 139, 154 }, new[] { c[0, 0], c[0, 1], c[1, 0], c[1, 1] });
            Assert.Throws<ArgumentException>(() => a * a);
            Assert.Throws<ArgumentException>(() => new MatrixDouble(2, 2, new double[3]));
        }

        [Fact]
        public void MatrixRowAndElementOperationsWorkInPlace()
        {
            var m = new MatrixDouble(2, 2, new double[] { 1, 2, 3, 4 });
            // After the swap the rows are [3 4] and [1 2]. Divide and Subtract each change one
            // element and return its new value: 3/2 = 1.5 and 2 - 3 = -1.
            m.SwapRow(0, 1);
            Assert.Equal(1.5, m.Divide(0, 0, 2));
            Assert.Equal(-1, m.Subtract(1, 1, 3));
            Assert.Equal(new double[] { 1.5, 4, 1, -1 }, new[] { m[0, 0], m[0, 1], m[1, 0], m[1, 1] });
            // Scalar operators return a new matrix, where 1.5·2 + 1 = 4, while m still holds 1.5.
            var scaled = (m * 2) + 1;
            Assert.Equal(4, scaled[0, 0]);
            Assert.Equal(1.5, m[0, 0]);
        }

        [Fact]
        public void MatricesWithEqualElementsAreEqualAndPrintTheirValues()
        {
            var m = new MatrixDouble(1, 2, new[] { 1.5, -2.0 });
            Assert.True(m.Equals(m.Copy()));
            Assert.Equal(m.GetHashCode(), m.Copy().GetHashCode());
            // Each row prints as bracketed values separated by spaces and ends with a line break,
            // and the format string is applied to every element.
            Assert.Equal("[ 1.5 -2 ]" + Environment.NewLine, m.ToString());
            Assert.Equal("[ 1.50 -2.00 ]" + Environment.NewLine, m.ToString("F2"));
        }

        [Fact]
        public void LuSolverSolvesASystemThatNeedsPivoting()
        {
            // The first pivot is zero, so the decomposition must swap rows.
            var a = new MatrixDouble(3, 3, new double[] { 0, 2, 1, 1, 1, 1, 2, 1, 3 });
            // The solution is (1, 2, 3); for example, the last row gives 2·1 + 1·2 + 3·3 = 13. A
            // non-square matrix is refused.
            var x = new LinearEqnSolver(a, new double[] { 7, 6, 13 }).Solve();
            Assert.Equal(1, x[0], 1e-12);
            Assert.Equal(2, x[1], 1e-12);
            Assert.Equal(3, x[2], 1e-12);
            Assert.Throws<ArgumentException>(() => new LinearEqnSolver(new MatrixDouble(2, 3), new double[2]));
        }
    }
}
