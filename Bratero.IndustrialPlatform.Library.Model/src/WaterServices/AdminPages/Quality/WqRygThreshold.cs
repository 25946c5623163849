/*
 * Holds one pair of KPI threshold boundaries, ThresholdRedAmber and ThresholdAmberGreen, labelled
 * with a KPI type name.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Base.Aggregation;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqRygThreshold
    {
        public string KpiType { get; set; }
        public int ThresholdRedAmber { get; set; }
        public int ThresholdAmberGreen { get; set; }

        public WqRygThreshold() { }

        public WqRygThreshold(string kpiType, int thresholdRedAmber, int thresholdAmberGreen)
        {
            ThresholdRedAmber = thresholdRedAmber;
            ThresholdAmberGreen = thresholdAmberGreen;
            // Parsing ignores case, and the result is stored in the enum's own spelling. When
            // kpiType matches nothing, TryParse yields the default value, so KpiType becomes the
            // zero value's name rather than the input.
            Enum.TryParse(kpiType, true, out Base.Aggregation.KpiType type);
            KpiType = type.ToString();
        }

    }
}
