/*
 * Converts a fixed set of fractional-inch and millimetre size labels to lengths in meters and
 * back, using four static lookup tables. GetSiValue turns a label into meters and GetDisplayValue
 * turns meters back into a label. Both use the inch tables only when unit is exactly "inch" and
 * the millimetre tables otherwise, and both return null rather than throwing when no entry
 * matches.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.UnitConversion
{
    public static class FixedLength
    {
        /// <summary>
        /// Keys must match exactly, so "1/4" finds 0.00635, but "0.25" or " 1/4" does not.
        /// </summary>
        private static readonly Dictionary<string, double> InchToMeter = new Dictionary<string, double>
        {
            { "1/32", 0.00079375 },
            { "1/16", 0.0015875 },
            { "3/32", 0.00238125 },
            { "1/8", 0.003175 },
            { "5/32", 0.00396875 },
            { "3/16", 0.0047625 },
            { "7/32", 0.00555625 },
            { "1/4", 0.00635 },
            { "9/32", 0.00714375 },
            { "5/16", 0.0079375 },
            { "11/32", 0.00873125 },
            { "3/8", 0.009525 },
            { "13/32", 0.01031875 },
            { "7/16", 0.0111125 },
            { "15/32", 0.01190625 },
            { "1/2", 0.0127 },
            { "1/64", 0.000396875 },
            { "3/64", 0.00119062 }
        };

        /// <summary>
        /// Reverse of InchToMeter, keyed by the same double literals, so a lookup succeeds only
        /// when the meter value equals one of these keys bit for bit.
        /// </summary>
        private static readonly Dictionary<double, string> MeterToInch = new Dictionary<double, string>()
        {
            { 0.00079375, "1/32"},
            { 0.0015875, "1/16"},
            { 0.00238125, "3/32"},
            { 0.003175, "1/8"},
            { 0.00396875, "5/32"},
            { 0.0047625, "3/16"},
            { 0.00555625, "7/32"},
            { 0.00635, "1/4"},
            { 0.00714375, "9/32"},
            { 0.0079375, "5/16"},
            { 0.00873125, "11/32"},
            { 0.009525, "3/8"},
            { 0.01031875, "13/32"},
            { 0.0111125, "7/16"},
            { 0.01190625, "15/32"},
            { 0.0127, "1/2"},
            { 0.000396875, "1/64"},
            { 0.00119062, "3/64"}
        };

        /// <summary>
        /// Besides the eighteen inch-derived sizes, this table also holds the metric sizes 0.5 to
        /// 1.5 mm, which have no inch entry. String keys match exactly, so "6.35" is found but
        /// "6.350" is not.
        /// </summary>
        private static readonly Dictionary<string, double> MmToMeter = new Dictionary<string, double>
        {
            {"0.79375",  0.00079375},
            {"1.5875",   0.0015875},
            {"2.38125",  0.00238125},
            {"3.175",    0.003175},
            {"3.96875",  0.00396875},
            {"4.7625",   0.0047625},
            {"5.55625",  0.00555625},
            {"6.35",     0.00635},
            {"7.14375",  0.00714375},
            {"7.9375",   0.0079375},
            {"8.73125",  0.00873125},
            {"9.525",    0.009525},
            {"10.31875", 0.01031875},
            {"11.1125",  0.0111125},
            {"11.90625", 0.01190625},
            {"12.7",     0.0127},
            {"0.5",      0.0005},
            {"0.75",     0.00075},
            {"1",        0.001},
            {"1.25",     0.00125},
            {"1.5",      0.0015},
            {"0.396875", 0.000396875},
            {"1.19062",  0.00119062}
        };

        /// <summary>
        /// Shares its keys with MeterToInch, so a value such as 0.00635 yields "1/4" or "6.35"
        /// depending on the unit passed.
        /// </summary>
        private static readonly Dictionary<double, string> MeterToMm = new Dictionary<double, string>()
        {
            {0.00079375, "0.79375"},
            {0.0015875, "1.5875"},
            {0.00238125, "2.38125"},
            {0.003175, "3.175"},
            {0.00396875, "3.96875"},
            {0.0047625, "4.7625"},
            {0.00555625, "5.55625"},
            {0.00635, "6.35"},
            {0.00714375, "7.14375"},
            {0.0079375, "7.9375"},
            {0.00873125, "8.73125"},
            {0.009525, "9.525"},
            {0.01031875, "10.31875"},
            {0.0111125, "11.1125"},
            {0.01190625, "11.90625"},
            {0.0127, "12.7"},
            {0.0005, "0.5"},
            {0.00075, "0.75"},
            {0.001, "1"},
            {0.00125, "1.25"},
            {0.0015, "1.5"},
            {0.000396875, "0.396875"},
            {0.00119062, "1.19062"}
        };

        /// <summary>
        /// The comparison with "inch" is case-sensitive, so "Inch" or null falls to the millimetre
        /// table. For example, ("12.7", "mm") gives 0.0127, while ("1/2", "mm") gives null.
        /// </summary>
        public static double? GetSiValue(string input, string unit)
        {
            if (unit == "inch")
            {
                if (InchToMeter.ContainsKey(input))
                {
                    return InchToMeter[input];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (MmToMeter.ContainsKey(input))
                {
                    return MmToMeter[input];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A value returned by GetSiValue round-trips to its label. A value computed by arithmetic
        /// gets a label only if it equals a stored key to the last bit, and otherwise gets null.
        /// </summary>
        public static string GetDisplayValue(double input, string unit)
        {
            if (unit == "inch")
            {
                if (MeterToInch.ContainsKey(input))
                {
                    return MeterToInch[input];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (MeterToMm.ContainsKey(input))
                {
                    return MeterToMm[input];
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
