/*
 * Rounds doubles to a given number of significant figures and formats them with group separators
 * and just enough decimals to show those figures. ToSigFigString calls RoundSignificantFigures,
 * which returns the rounded value and, through an out parameter, the decimal place of the last
 * kept digit. That position then sets how many zero placeholders the format gets.
 */
using System;
using System.Globalization;

namespace Velrirel.Core
{
    public static class SignificantFiguresExt
    {
        private const int MIN_SIG_FIG = 1;
        private const int MAX_SIG_FIG = 9;
        private const double EPSILON = 1.1102230246251565E-16;

        public static string ToSigFigString(this double value, int significantFigures, CultureInfo displayCulture = null)
        {
            if (displayCulture == null) displayCulture = CultureInfo.CurrentCulture;
            NumberFormatInfo formatInfo = displayCulture.NumberFormat;

            if (double.IsNaN(value)) return formatInfo.NaNSymbol;
            if (double.IsPositiveInfinity(value)) return formatInfo.PositiveInfinitySymbol;
            if (double.IsNegativeInfinity(value)) return formatInfo.NegativeInfinitySymbol;

            int roundingPosition;
            var rounded = RoundSignificantFigures(value, significantFigures, out roundingPosition);
            // Rounding can change the magnitude, so the position is recomputed from the rounded
            // value. For example, 9.96 with 2 figures gives position 1 and rounds to 10, and the
            // second call gives position 0, so "10" prints rather than "10.0".
            RoundSignificantFigures(rounded, significantFigures, out roundingPosition);
            // A position of zero or less puts no zero placeholders after the decimal point, so a
            // whole number is shown.
            string decimalPoints = new string('0', roundingPosition > 0 ? roundingPosition : 0);
            string sigFigFormat = "{0:#,##0." + decimalPoints + "}";
            return String.Format(formatInfo, sigFigFormat, rounded);
        }

        public static double RoundSignificantFigures(this double value, int significantFigures, out int roundingPosition)
        {
            roundingPosition = 0;

            // Near-zero values return 0 before Log10 is taken, and this happens before the range
            // check. The position significantFigures - 1 makes 0 print with that many decimals, so
            // 3 figures give 0.00.
            if (AlmostEquals(value, 0, EPSILON))
            {
                roundingPosition = (significantFigures - 1);
                return 0;
            }

            if (double.IsNaN(value)) return double.NaN;
            if (double.IsPositiveInfinity(value)) return double.PositiveInfinity;
            if (double.IsNegativeInfinity(value)) return double.NegativeInfinity;

            if (significantFigures < MIN_SIG_FIG || significantFigures > MAX_SIG_FIG) throw new ArgumentOutOfRangeException("significantFigures", value, String.Format("The {0} argument must be between {1} and {2}.", "significantFigures", MIN_SIG_FIG, MAX_SIG_FIG));

            // Examples: 0.012345 with 2 figures gives 1 - (-2) = 3 decimals, and 1234.5 with 3
            // figures gives 2 - 3 = -1.
            roundingPosition = ((significantFigures - 1) - (int)Math.Floor(Math.Log10(Math.Abs(value))));
            // Math.Round accepts at most 15 decimal places, so positions of 16 or more go to the
            // scale path, as do zero and negative ones.
            if (roundingPosition > 0 && roundingPosition < 16) return Math.Round(value, roundingPosition, MidpointRounding.AwayFromZero);

            // Dividing by the next power of ten puts the value in (0.1, 1], so rounding to
            // significantFigures decimals keeps that many figures. For example, 1234.5 with 3
            // figures uses scale 10000, and 0.12345 rounds to 0.123, giving 1230.
            double scale = Math.Pow(10, Math.Ceiling(Math.Log10(Math.Abs(value))));
            return scale * Math.Round(value / scale, significantFigures, MidpointRounding.AwayFromZero);
        }

        private static bool AlmostEquals(double a, double b, double epsilon = EPSILON)
        {
            return (a == b) || (Math.Abs(a - b) < epsilon);
        }
    }
}
