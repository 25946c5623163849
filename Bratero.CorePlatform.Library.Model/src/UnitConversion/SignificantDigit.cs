/*
 * Rounds a number to a given count of significant digits and returns 0 for null or zero input.
 */
namespace Bratero.CorePlatform.Library.Model.UnitConversion
{
    public static class SignificantDigit
    {
        public const int EnvisionAppDefaultSignificantDigit = 6;
        public static double RoundToSignificantDigit(double? d, int digits)
        {
            if (d == null || d == 0)
            {
                return 0;
            }
            else
            {
                d = Math.Round((double)d, 8);

                // scale is the power of ten just above the magnitude. For example, with 1234.5678
                // and 3 digits, Log10 gives 3.09, which floors to 3, so scale is 10000; 0.12345678
                // rounds to 0.123, and multiplying by scale gives 1230 up to floating-point error.
                // Math.Round needs digits in the range 0 to 15.
                double scale = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs((double)d)))+1);
                return scale * Math.Round((double)d / scale, digits);
            }
        }
    }
}
