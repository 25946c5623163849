/*
 * Carries the water-safety KPI payload. It holds date, duration and Legionella text fields,
 * last-duration counters, and four WsiWaterSafetyKpiSub blocks for compliance, performance, growth
 * risk and Legionella. The four blocks are get-only and created with the object, so they are never
 * null and can only be filled through their members, not replaced.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety;

public class WsiWaterSafetyKpiApi
{
    public string? date { get; set; }
    public string? legionellaGrowth { get; set; }
    public string? legionellaTest { get; set; }
    public long lastDurationCompliance { get; set; }
    public long lastDurationPerformance { get; set; }
    public long lastDurationLegionellaGrowthRisk { get; set; }
    public long lastDurationLegionellaTest { get; set; }
    public string? duration { get; set; }
    public WsiWaterSafetyKpiSub compliance { get; } = new WsiWaterSafetyKpiSub();
    public WsiWaterSafetyKpiSub performance { get; } = new WsiWaterSafetyKpiSub();
    public WsiWaterSafetyKpiSub legionellaGrowthRisk { get; } = new WsiWaterSafetyKpiSub();
    public WsiWaterSafetyKpiSub legionella { get; } = new WsiWaterSafetyKpiSub();
}
