using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.Cwo
{
    /// <summary>
    /// Performance Metric Total Heat Duty Gauge States
    /// </summary>
    public enum MetricColor
    {
        /// <summary>
        /// Gray Gauge State
        /// </summary>
        Gray,

        /// <summary>
        /// Green Gauge State
        /// </summary>
        Green,
        /// <summary>
        /// Yellow Gauge State
        /// </summary>
        Yellow,
        /// <summary>
        /// Red Gauge State
        /// </summary>
        Red
    }

    /// <summary>
    /// Metric Color Comparer class
    /// </summary>
    public class MetricColorComparer: IComparer<MetricColor>
    {
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static IComparer<MetricColor> Instance { get; } = new MetricColorComparer();

        /// <summary>
        /// Prevents a default instance of the <see cref="MetricColorComparer"/> class from being created.
        /// </summary>
        private MetricColorComparer()
        {
        }

        /// <summary>
        /// The sort order
        /// </summary>
        static readonly List<MetricColor> SORT_ORDER = new List<MetricColor>()
        {
            MetricColor.Red,
            MetricColor.Gray,
            MetricColor.Yellow,
            MetricColor.Green
        };
        /// <summary>
        /// Compares the specified x.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        public int Compare(MetricColor x, MetricColor y)
        {
            // Sorts Red first, then Gray, Yellow and Green, so the most severe gauge state comes
            // first. A value missing from SORT_ORDER has index -1 and would sort ahead of Red.
            return SORT_ORDER.IndexOf(x).CompareTo(SORT_ORDER.IndexOf(y));
        }

    }

}
