/*
 * Builds a context point's KPI map from the given id and per-type KPI list, and adds a fixed
 * RygThreshold.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Kpi
{
    public class ContextPointKpiMap
    {
        public long ContextPointId { get; set; }
        public List<ContextPointTypeKpi> AssetTypeKpis { get; set; }
        public RygThreshold RygThresholds { get; set; }
        public ContextPointKpiMap(long contextPointId, List<ContextPointTypeKpi> contextPointTypeKpis)
        {
            ContextPointId = contextPointId;
            AssetTypeKpis = contextPointTypeKpis;
            // Every instance gets the same thresholds: Convert.ToInt32 turns 90.0 into 90 for
            // ThresholdAmberGreen and 70.0 into 70 for ThresholdRedAmber. The caller's list is
            // stored as given, not copied.
            RygThresholds = new RygThreshold()
            {
                ThresholdAmberGreen = Convert.ToInt32(90.0),
                ThresholdRedAmber = Convert.ToInt32(70.0)
            };
        }
    }
}
