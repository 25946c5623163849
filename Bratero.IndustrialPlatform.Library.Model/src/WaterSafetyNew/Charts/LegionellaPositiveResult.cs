/*
 * Holds a count of results for an optional integer range. Either bound may be null, and this class
 * does not interpret a missing bound.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew.Charts
{
    public class LegionellaPositiveResult
    {
        public int ResultsCount { get; set; }
        public int? RangeLow { get; set; }
        public int? RangeHigh { get; set; }

        public LegionellaPositiveResult()
        {
        }

        public LegionellaPositiveResult(int resultsCount, int? rangeLow, int? rangeHigh)
        {
            ResultsCount = resultsCount;
            RangeLow = rangeLow;
            RangeHigh = rangeHigh;
        }
    }
}
