/*
 * Custom formatter that turns a format such as "SigFig3" on a numeric argument into a
 * three-significant-figure string via SignificantFiguresExt. Everything else is formatted normally
 * in its display culture.
 */
using System;
using System.Globalization;

namespace Velrirel.Core
{
    public class SignificantFiguresFormatter : ICustomFormatter, IFormatProvider
    {
        public const string KEY = "SigFig";

        public static SignificantFiguresFormatter Instance { get; } = new SignificantFiguresFormatter();

        private CultureInfo mDisplayCulture;

        public SignificantFiguresFormatter()
            : this(CultureInfo.CurrentCulture) { }

        public SignificantFiguresFormatter(CultureInfo displayCulture)
        {
            mDisplayCulture = displayCulture;
        }

        string ICustomFormatter.Format(string format, object arg, IFormatProvider formatProvider)
        {
            // The culture is only null if the caller passed null, so it falls back to the current
            // culture at format time.
            if (mDisplayCulture == null) mDisplayCulture = CultureInfo.CurrentCulture;

            if (arg != null && NumberFormatter.IsNumericType(arg.GetType()) && (!string.IsNullOrWhiteSpace(format)) && format.Contains(KEY))
            {
                double value = Convert.ToDouble(arg);
                int significantFigures;
                // Only the one character right after KEY is read, so "SigFig12" means 1. A
                // non-digit there falls through to plain formatting.
                if (Int32.TryParse(format.Substring(format.IndexOf(KEY) + KEY.Length, 1), out significantFigures))
                {
                    return SignificantFiguresExt.ToSigFigString(value, significantFigures, mDisplayCulture);
                }
            }

            // Any other case wraps format into a composite format string formatted with the
            // display culture.
            return String.Format(mDisplayCulture, "{0:" + format + "}", arg);
        }

        object IFormatProvider.GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }
    }
}
