/*
 * A titled table: column definitions plus one WscpSiteLegionellaGrowthRisk per row.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class WscpSiteLegionellaGrowthRisksModel
{
    public string? Title { get; set; }
    public List<Column>? Columns { get; set; }
    public List<WscpSiteLegionellaGrowthRisk>? Data { get; set; }
}
