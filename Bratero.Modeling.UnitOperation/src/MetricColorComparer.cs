/*
 * Orders MetricColor values by their position in a fixed list: Red, Gray, Yellow, then Green.
 */
namespace Bratero.Modeling.UnitOperation
{
    using System.Collections.Generic;

    public class MetricColorComparer : IComparer<MetricColor>
    {
        private static readonly List<MetricColor> SORT_ORDER = new List<MetricColor>() { MetricColor.Red, MetricColor.Gray, MetricColor.Yellow, MetricColor.Green };

        public static IComparer<MetricColor> Instance { get; } = new MetricColorComparer();

        private MetricColorComparer()
        {
        }

        public int Compare(MetricColor x, MetricColor y)
        {
            // Unlisted colors get index −1 and sort before Red.
            return SORT_ORDER.IndexOf(x).CompareTo(SORT_ORDER.IndexOf(y));
        }
    }
}
