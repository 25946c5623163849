/*
 * Rounds a value to a given number of significant digits, mapping null and zero to 0.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.DimensionalUnit
{
    public static class SignificantDigit
    {
        public const int EnvisionAppDefaultSignificantDigit = 3;

        public static double RoundToSignificantDigit(double? d, int digits)
        {
            if (d == null || d == 0)
                return 0;

            //https://stackoverflow.com/questions/6455034/rounding-floating-point-numbers
            d = Math.Round((double)d, 8);

            // Example with digits 3: 1234.5 gives scale 10^(3+1) = 10000, 0.12345 rounds to 0.123,
            // and the result is 1230.
            double scale = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs((double)d))) + 1);
            return scale * Math.Round((double)d / scale, digits);
        }
    }
}
