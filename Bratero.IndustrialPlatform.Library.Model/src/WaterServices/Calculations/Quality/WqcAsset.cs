/*
 * Holds one water-quality asset's identity, sub-type, performance percentage and colour, offline
 * days, and the list of its measurements. Each constructor fills a different subset of the
 * properties, so which fields are set depends on the overload the caller picks. Nullable fields a
 * constructor skips stay null, and a skipped TrendDate stays at DateTime.MinValue.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcAsset
{
    public WqcAsset()
    {
        
    }
    public WqcAsset(long? assetId, string? assetName, long? assetSubTypeId, string? assetSubTypeName, string? assetPerformanceColor, double? assetPerformancePct, decimal? assetOfflineDays)
    {
        AssetId = assetId;
        AssetName = assetName;
        AssetSubTypeId = assetSubTypeId;
        AssetSubTypeName = assetSubTypeName;
        AssetPerformanceColor = assetPerformanceColor;
        AssetPerformancePct = assetPerformancePct;
        AssetOfflineDays = assetOfflineDays;
    }

    /// <summary>
    /// Only identity and sub-type are filled, so colour, percentage and offline days stay null.
    /// </summary>
    public WqcAsset(long? assetId, string? assetName, long? assetSubTypeId, string? assetSubTypeName)
    {
        AssetId = assetId;
        AssetName = assetName;
        AssetSubTypeId = assetSubTypeId;
        AssetSubTypeName = assetSubTypeName;
    }

    public WqcAsset(long? assetId, string? assetName, long? assetSubTypeId, string? assetSubTypeName, DateTime trendDate, double? assetPerformancePct)
    {
        AssetId = assetId;
        AssetName = assetName;
        AssetSubTypeId = assetSubTypeId;
        AssetSubTypeName = assetSubTypeName;
        TrendDate = trendDate;
        AssetPerformancePct = assetPerformancePct;
    }

    public WqcAsset(long? assetId, string? assetName, long? assetSubTypeId, string? assetSubTypeName, string? assetPerformanceColor, double? assetPerformancePct)
    {
        AssetId = assetId;
        AssetName = assetName;
        AssetSubTypeId = assetSubTypeId;
        AssetSubTypeName = assetSubTypeName;
        AssetPerformanceColor = assetPerformanceColor;
        AssetPerformancePct = assetPerformancePct;
    }

    public long? AssetId { get; set; }
    public string? AssetName { get; set; }
    public long? AssetSubTypeId { get; set; }
    public string? AssetSubTypeName { get; set; }
    public string? AssetPerformanceColor { get; set; }
    public double? AssetPerformancePct { get; set; }
    /// <summary>
    /// Field initializers run before any constructor body, so every overload starts with
    /// WaterQualityAsset here until a caller assigns another value.
    /// </summary>
    public ContextPointType AssetType { get; set; } = ContextPointType.WaterQualityAsset;
    public DateTime TrendDate { get; set; }
    public decimal? AssetOfflineDays { get; set; }
    /// <summary>
    /// Starts as an empty list in every overload, so callers can add measurements without a null
    /// check.
    /// </summary>
    public List<WqcMeasurement> WqMeasurements { get; set; } = new List<WqcMeasurement>();
}
