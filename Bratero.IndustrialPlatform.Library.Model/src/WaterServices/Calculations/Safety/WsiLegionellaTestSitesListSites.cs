/*
 * Counts Legionella test outcomes for one asset type: positive, non-detect, untested, pending
 * resamples and past-due resamples.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety;

public class WsiLegionellaTestSitesListSites
{
    public long AssetTypeId { get; set; }
    public string? AssetType { get; set; }
    public long PositiveResults { get; set; }
    public long NonDetectResults { get; set; }
    public long NoTestResults { get; set; }
    public long PendingResamples { get; set; }
    public long PastDueResamples { get; set; }
}
