using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Holds a set of SiteMetric rows and a total record count kept as a string; the set is null
    /// until assigned.
    /// </summary>
    public class SiteMetrics
    {
        public HashSet<SiteMetric> Sites { get; set; }
        public string TotalRecords { get; set; }
        public SiteMetrics()
        { }
    }
}
