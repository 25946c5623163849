/*
 * Carries one distribution range: an id, integer low and high bounds and an operator string. The
 * constructor copies these as given and does not compare LowRange with HighRange.
 */
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqDistributionRange
    {
        public long RangeId { get; set; }
        public int LowRange { get; set; }
        public int HighRange { get; set; }
        public string Operator { get; set; }

        public WqDistributionRange() { }

        public WqDistributionRange(long rangeId, int lowRange, int highRange, string drOperator)
        {
            RangeId = rangeId;
            LowRange = lowRange;
            HighRange = highRange;
            Operator = drOperator;
        }
    }
}
