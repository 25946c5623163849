/*
 * Lists KPI kinds valued 0 to 8; only Performance (7) and Compliance (8) carry Description
 * attributes, and their text matches the member names.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Safety
{
    public enum KpiType
    {
        LegionellaGrowthRisk = 0,
        LegionellaTestResults = 1,
        PerformanceCorporate = 2,
        PerformanceIndustry = 3,
        ComplianceCorporate = 4,
        ComplianceIndustry = 5,
        WaterSafetyOverall = 6,
        [Description("Performance")]
        Performance = 7,
        [Description("Compliance")]
        Compliance = 8
    }
}
