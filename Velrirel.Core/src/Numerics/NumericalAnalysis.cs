using System;

namespace Velrirel.Numerics
{
    /// <summary>
    /// Internal helpers for fitting a straight line to paired samples.
    /// </summary>
    static class NumericalAnalysis
    {
        /// <summary>
        /// Calculates the least squares-fit equation of a line, y = mx + b, of the
        /// given data set and returns the statistical correlation.
        /// </summary>
        /// <remarks>
        /// Uses formulas from "Numerical Recipes in C, 2nd Ed." by Press et al.
        /// with additional statistical calculations powerful enough to do significance
        /// tests.
        /// </remarks>
        /// <param name="x">double array of x values.</param>
        /// <param name="y">double array of y values.</param>
        /// <param name="m">best estimate of the slope m.</param>
        /// <param name="b">best estimate of the y-intercept b.</param>
        /// <param name="r">
        /// the linear correlation coefficient, aka 'r' or Pearson's Product Moment Correlation
        /// Coefficient. This has a range of -1 &gt;= r &gt;= 1.  r = 0 indicates no
        /// correlation (though there still might be a relationship that is non-linear) and
        /// the probability of the null hypothesis, that the x's and y's are drawn from the
        /// same distribution, is high.
        /// </param>
        /// <returns>true if the fit worked, false if anything went wrong.</returns>
        public static bool LinearRegression(double[] x, double[] y, ref double m, ref double b, ref double r)
        {
            // initialize outputs
            m = 0;
            // Outputs are zeroed first, so every false return leaves m, b and r at 0.
            b = 0;
            r = 0;

            // first make sure there is enough data to work with
            int n = x.Length;
            // A null x or y throws NullReferenceException on the length reads; the checks handle
            // only short or mismatched input.
            if (n < 2)
                return false;
            if (y.Length != n)
                return false;

            // special case: only two points
            if (n == 2)
            {
                // make sure no division by zero will occur
                double dx = x[1] - x[0];
                // Two points with equal x would make a vertical line with no finite slope.
                if (dx == 0)
                    return false;
                // this case is much simplified
                m = (y[1] - y[0]) / dx;
                // For (1,3) and (3,7): m = 4 / 2 = 2 and b = 3 - 2*1 = 1. r is set to -1 for a
                // falling line and 1 otherwise.
                b = y[0] - (m * x[0]);
                // distribution is true, there is perfect correlation
                r = m < 0 ? -1 : 1;
                return true;
            }

            // From Numerical Analysis (Press et al) pp504-505
            double sx = 0;  // double sx = x.Sum()
            // These are running sums: sx = Σx, sy = Σy, st = Σxy, st2 = Σx², syy = Σy².
            double sy = 0;  // double sy = y.Sum()
            double st2 = 0;
            double st = 0;
            double syy = 0; // double syy = (y * y).Sum()
            for (int i = 0; i < n; i++)
            {
                double t;
                sx += t = x[i];
                sy += y[i];
                st += t * y[i];
                st2 += t * t;
                syy += y[i] * y[i];
            }

            // d = nΣx² - (Σx)² is zero when all x are equal, which would make the slope divide by
            // zero.
            double d = n * st2 - sx * sx;
            // avoid division by zero
            if (d == 0)
                return false;

            // calculate slope & intercept
            b = (sy * st2 - sx * st) / d;
            // r briefly holds the slope numerator nΣxy - ΣxΣy, which the correlation reuses below.
            r = n * st - sx * sy;
            m = r / d;

            // calculate correlation coefficient
            r = r / (Math.Sqrt(n * st2 - (sx * sx)) * Math.Sqrt(n * syy - (sy * sy)));

            // If all y are equal the second square root is zero, so r becomes NaN (0/0) while true
            // is still returned.
            return true;


        }
    }
}
