/*
 * Carries a per-asset, per-measurement performance record for one date at a site, with a
 * PerformanceSum and PerformanceCount kept next to a PerformancePercent field. The parameterized
 * constructor fills the ids, the date, the sum and the count. AssetName, SystemId, SystemName and
 * PerformancePercent are left unset.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcAssetPerformance
{
    public WqcAssetPerformance()
    {
        
    }
    public WqcAssetPerformance(long assetCpId, long siteId, int assetTypeId, DateTime assetDate, long measurementId, double? performanceSum, int? performanceCount)
    {
        SiteId = siteId;
        AssetTypeId = assetTypeId;
        AssetCpId = assetCpId;
        AssetDate = assetDate;
        PerformanceSum = performanceSum;
        PerformanceCount = performanceCount;
        MeasurementId = measurementId;
    }

    public long SiteId { get; set; }
    public long AssetCpId { get; set; }
    public string? AssetName { get; set; }
    public long SystemId { get; set; }
    public long MeasurementId { get; set; }
    public string? SystemName { get; set; }
    public long AssetTypeId { get; set; }
    public DateTime? AssetDate { get; set; }
    public double? PerformanceSum { get; set; }
    public int? PerformanceCount { get; set; }
    public double? PerformancePercent { get; set; }
}
