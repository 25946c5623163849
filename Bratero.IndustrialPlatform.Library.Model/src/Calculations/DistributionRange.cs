/*
 * Describes one numeric band, identified by RangeId and tagged with a grouping value, and tests
 * whether a reading falls inside it; either bound may be absent, leaving the band open on that
 * side.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Calculations
{
    public class DistributionRange
    {
        public int RangeId { get; set; }

        public double? LowRange { get; set; }

        public double? HighRange { get; set; }

        public int PositiveGroupingValue { get; set; }

        /// <summary>
        /// Checks three cases in turn: with both bounds set the test is Low &lt;= value &lt;= High,
        /// inclusive at both ends; with only High it is value &lt;= High; with only Low it is value
        /// &gt;= Low. With neither bound set, or with a NaN value, no comparison succeeds and the
        /// result is false. Example: Low 10 and High 20 give true for 10 and for 20, and false for
        /// 20.5.
        /// </summary>
        public bool IsInRange(double value)
        {
            if (HighRange.HasValue)
            {
                if (LowRange.HasValue)
                {
                    if (value >= LowRange)
                    {
                        if (value <= HighRange)
                        {
                            return true;
                        }
                    }
                }
            }

            if (HighRange.HasValue)
            {
                if (!LowRange.HasValue)
                {
                    if (value <= HighRange)
                    {
                        return true;
                    }
                }
            }

            if (LowRange.HasValue)
            {
                if (!HighRange.HasValue)
                {
                    if (value >= LowRange)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
