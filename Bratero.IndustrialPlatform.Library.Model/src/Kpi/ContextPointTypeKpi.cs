/*
 * Holds the KPIs for one context-point type and subtype, with a single enabled flag for the group;
 * an instance is built either empty, with properties set later, or with every value at once.
 */
using Base = Bratero.IndustrialPlatform.Library.Base.Aggregation;
using Entities = Bratero.IndustrialPlatform.Library.Entity;
using Graph = Bratero.CorePlatform.Library.Base.Graph;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    /// <summary>
    /// The KPIs that apply to one context-point type and subtype, with an enabled flag for the
    /// whole group.
    /// </summary>
    public class ContextPointTypeKpi
    {
        /// <summary>
        /// Leaves Kpis null and IsEnabled false until a caller assigns them.
        /// </summary>
        public ContextPointTypeKpi() { }

        public ContextPointTypeKpi(long contextPointTypeId, long contextPointSubTypeId, string contextPointSubTypeName, List<Kpi> kpis, bool isEnabled)
        {
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
            // Stores the caller's list reference without copying, so later edits to that list show
            // through Kpis.
            Kpis = kpis;
            IsEnabled = isEnabled;
        }

        public long ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public bool IsEnabled { get; set; }
        public List<Kpi> Kpis { get; set; }
    }
}
