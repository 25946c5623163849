/*
 * Translates fixed fractional-inch and millimeter size labels to lengths in meters and back, using
 * four hand-kept lookup tables. GetSiValue maps a label to meters and GetDisplayValue maps meters
 * to a label. Each uses the inch table only for the exact unit "inch" and the millimeter table for
 * anything else. A label or meter value outside the tables gives null rather than a computed
 * result.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.DimensionalUnit
{
    public static class FixedLength
    {
        /// <summary>
        /// Keys are inch labels and values are meters (fraction × 0.0254, e.g. "3/8" → 0.009525).
        /// Beyond the entries in TableParameterMapping, this table adds "1/64" and "3/64".
        /// </summary>
        private static readonly Dictionary<string, double> InchToMeter = new Dictionary<string, double>()
        {
            {"1/32",0.00079375 },{"1/16",0.0015875 },{"3/32",0.00238125 },{"1/8",0.003175 },{"5/32",0.00396875 },
            {"3/16",0.0047625 },{"7/32",0.00555625 },{"1/4",0.00635 },{"9/32",0.00714375 },{"5/16",0.0079375 },
            {"11/32",0.00873125 },{"3/8",0.009525 },{"13/32",0.01031875 },{"7/16",0.0111125 },{"15/32",0.01190625 },
            {"1/2",0.0127},{"1/64",0.000396875 },{"3/64",0.00119062}
        };
        /// <summary>
        /// This inverse of InchToMeter is keyed by double, so a lookup succeeds only when the input
        /// exactly equals a stored key. A value from arithmetic that differs in its last bits
        /// returns null.
        /// </summary>
        private static readonly Dictionary<double, string> MeterToInch = new Dictionary<double, string>()
        {
            {0.00079375,"1/32" },{0.0015875,"1/16" },{0.00238125,"3/32" },{0.003175,"1/8" },{0.00396875,"5/32" },
            {0.0047625 , "3/16"},{0.00555625,"7/32" },{0.00635,"1/4" },{0.00714375,"9/32" },{0.0079375,"5/16" },
            {0.00873125,"11/32" },{0.009525 ,"3/8"},{0.01031875,"13/32" },{0.0111125,"7/16" },{0.01190625,"15/32" },
            {0.0127 , "1/2"},{0.000396875,"1/64" },{0.00119062,"3/64" }
        };
        /// <summary>
        /// Millimeter labels match only as exact strings, so "1" is found but "1.0" is not. The 0.5
        /// to 1.5 mm entries have no inch counterpart.
        /// </summary>
        private static readonly Dictionary<string, double> MmToMeter = new Dictionary<string, double>()
        {
            {"0.79375",0.00079375},{"1.5875",0.0015875},{"2.38125",0.00238125},{"3.175",0.003175},{"3.96875",0.00396875},
            {"4.7625",0.0047625},{"5.55625",0.00555625},{"6.35",0.00635},{"7.14375",0.00714375},{"7.9375",0.0079375},
            {"8.73125",0.00873125},{"9.525",0.009525},{"10.31875",0.01031875},{"11.1125",0.0111125},{"11.90625",0.01190625},
            {"12.7",0.0127},{"0.5",0.0005},{"0.75",0.00075},{"1",0.001},{"1.25",0.00125},
            {"1.5",0.0015},{"0.396875",0.000396875},{"1.19062",0.00119062}
        };
        private static readonly Dictionary<double, string> MeterToMm = new Dictionary<double, string>()
        {
            { 0.00079375,"0.79375"},{ 0.0015875, "1.5875" },{ 0.00238125, "2.38125"},{ 0.003175, "3.175"},{ 0.00396875,"3.96875"},
            {0.0047625,"4.7625"},{0.00555625,"5.55625"},{0.00635,"6.35"},{0.00714375,"7.14375"},{0.0079375,"7.9375"},
            {0.00873125,"8.73125"},{0.009525,"9.525"},{0.01031875,"10.31875"},{0.0111125,"11.1125"},{0.01190625,"11.90625"},
            {0.0127,"12.7"},{0.0005,"0.5"},{0.00075,"0.75"},{0.001,"1"},{0.00125,"1.25"},
            {0.0015,"1.5"},{0.000396875,"0.396875"},{0.00119062,"1.19062"}
        };

        /// <summary>
        /// Any unit other than "inch", including null, reads the millimeter table. A null input
        /// makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public static double? GetSiValue(string input, string unit)
        {
            if (unit == "inch")
            {
                if (InchToMeter.ContainsKey(input)) return InchToMeter[input];
                return null;
            }
            else
            {
                if (MmToMeter.ContainsKey(input)) return MmToMeter[input];
                return null;
            }
        }
        /// <summary>
        /// For example, 0.003175 gives "1/8" for inch and "3.175" for any other unit, while 0.004
        /// gives null.
        /// </summary>
        public static string GetDisplayValue(double input, string unit)
        {
            if (unit == "inch")
            {
                if (MeterToInch.ContainsKey(input)) return MeterToInch[input];
                return null;
            }
            else
            {
                if (MeterToMm.ContainsKey(input)) return MeterToMm[input];
                return null;
            }
        }
    }
}
