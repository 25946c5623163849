using System;
using System.Linq;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Core;

namespace Bratero.Modeling.UnitOperation.CoolingTower
{
    /// <summary>
    /// Implements the bisection method to find the root of a function f.  f must be a strict function.
    /// Documentation for the algorithm taken from http://www.shodor.org/refdesk/Resources/Algorithms/BisectionMethod/
    /// </summary>
    public static class BisectionMethod
    {
        /// <summary>
        /// Maximum number of iterations of the root finding algorithm.  Prevents an endless loop.
        /// </summary>
        private const int MAX_LIMIT = 10000;

        /// <summary>
        /// Finds the root of the specified function using the bisection method.  The function f must be a strict function.
        /// </summary>
        /// <param name="a">The upper end of the interval to search.</param>
        /// <param name="b">The lower end of the interval to search; must be less than a.</param>
        /// <param name="fc">The function to find the root on.</param>
        /// <param name="tolerance">The difference from b to a stop looking for the root.</param>
        /// <returns>Return a tuple where the first value is an indicator if the root was found and the second is the root.</returns>
        public static Tuple<bool, double> FindRoot(double a, double b, Func<double, double> fc, double tolerance = 0.001)
        {
            // The interval is given upper-first: a must exceed b, otherwise an exception is thrown
            // before any iteration.
            if (b >= a)
            {
                throw new ArgumentOutOfRangeException("b", string.Format(ErrorStrings.BisectionMethodArgumentOutOfRange, b, a));
            }

            bool found = false;
            int counter = 0;
            double root = double.NaN;
            while (!found && counter < MAX_LIMIT)
            {
                double c = 0.5 * (a + b);
                // This compares fc(c) against c rather than testing the sign of fc(c), so the
                // search converges where fc(x) = x. The returned value is fc at the last midpoint,
                // not the midpoint itself.
                root = fc(c);

                if (root >= c)
                {
                    b = c;
                }
                else
                {
                    a = c;
                }

                // Stops once the interval is within tolerance. If 10000 halvings never reach it,
                // found is false and the last evaluation is still returned.
                found = a - b <= tolerance;

                counter++;
            }

            return new Tuple<bool, double>(found, root);
        }
    }
}
