/*
 * Holds context point hierarchy rows as plain data, with a container class that carries a list of
 * Hierarchy entries.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class ContextPointHierarchy
    {
        /// <summary>
        /// Starts null, so callers must assign a list before adding rows.
        /// </summary>
        public List<Hierarchy> contextPointHierarchy { get; set; }
    }

    public class Hierarchy
    {
        public long ContextPointId { get; set; }
        public int ContextPointTypeId{ get; set; }
        public int ContextPointSubtypeId{ get; set; }
        public string BusinessUnitCode { get; set; }
        public string SiteTimeZone { get; set; }
    }
}
