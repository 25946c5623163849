/*
 * Flattens one site, system and asset combination into a single row. The row holds site location,
 * system name and sub-type, asset name and sub-type, asset performance percentage and colour,
 * service type, and recommendation data. The first constructor fills the performance pair. The two
 * dagid overloads fill DagId and AssetSubTypeResourceName instead and leave performance null, and
 * the last of them also sets ServiceTypeId. No constructor sets the service category fields,
 * RecommendationCount or HasAIGeneratedRecommendation.
 */
using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcOverallSiteSystemAssetPerformanceMany
{
    public WqcOverallSiteSystemAssetPerformanceMany()
    {
    }

    public WqcOverallSiteSystemAssetPerformanceMany(long siteId, long systemId, long assetId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry, string? systemName, long? systemSubTypeId, string? systemSubTypeName, string? assetName, long? assetSubTypeId, string? assetSubTypeName, double? assetPerformancePct, string? assetPerformanceColor)
    {
        SiteId = siteId;
        SiteName = siteName;
        SiteCity = siteCity;
        SiteStateProvince = siteStateProvince;
        SiteCountry = siteCountry;
        SystemId = systemId;
        SystemName = systemName;
        SystemSubTypeId = systemSubTypeId;
        SystemSubTypeName = systemSubTypeName;
        AssetId = assetId;
        AssetName = assetName;
        AssetSubTypeId = assetSubTypeId;
        AssetSubTypeName = assetSubTypeName;
        AssetPerformancePct = assetPerformancePct;
        AssetPerformanceColor = assetPerformanceColor;
    }

    /// <summary>
    /// The sub-type ids arrive as int? and widen to long? on assignment. ServiceTypeId stays 0 with
    /// this overload.
    /// </summary>
    public WqcOverallSiteSystemAssetPerformanceMany(long? dagid, long siteId, long systemId, long assetId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry, string? systemName, int? systemSubTypeId, string? systemSubTypeName, string? assetName, int? assetSubTypeId, string? assetSubTypeName,string? assetSubTypeResourceName)
    {
        DagId = dagid;
        SiteId = siteId;
        SystemId = systemId;
        AssetId = assetId;
        SiteName = siteName;
        SiteCity = siteCity;
        SiteStateProvince = siteStateProvince;
        SiteCountry = siteCountry;
        SystemName = systemName;
        SystemSubTypeId = systemSubTypeId;
        SystemSubTypeName = systemSubTypeName;
        AssetName = assetName;
        AssetSubTypeId = assetSubTypeId;
        AssetSubTypeName = assetSubTypeName;
        AssetSubTypeResourceName = assetSubTypeResourceName;
    }
    /// <summary>
    /// Matches the previous overload plus a trailing serviceTypeId, so leaving that argument off
    /// selects the other overload.
    /// </summary>
    public WqcOverallSiteSystemAssetPerformanceMany(long? dagid, long siteId, long systemId, long assetId, string? siteName, string? siteCity, string? siteStateProvince, string? siteCountry, string? systemName, int? systemSubTypeId, string? systemSubTypeName, string? assetName, int? assetSubTypeId, string? assetSubTypeName, string? assetSubTypeResourceName, int serviceTypeId)
    {
        DagId = dagid;
        SiteId = siteId;
        SystemId = systemId;
        AssetId = assetId;
        SiteName = siteName;
        SiteCity = siteCity;
        SiteStateProvince = siteStateProvince;
        SiteCountry = siteCountry;
        SystemName = systemName;
        SystemSubTypeId = systemSubTypeId;
        SystemSubTypeName = systemSubTypeName;
        AssetName = assetName;
        AssetSubTypeId = assetSubTypeId;
        AssetSubTypeName = assetSubTypeName;
        AssetSubTypeResourceName = assetSubTypeResourceName;
        ServiceTypeId = serviceTypeId;
    }

    public long? DagId { get; set; }
    public long SiteId { get; set; }
    public string? SiteName { get; set; }
    public string? SiteCity { get; set; }
    public string? SiteStateProvince { get; set; }
    public string? SiteCountry { get; set; }
    public long SystemId { get; set; }
    public string? SystemName { get; set; }
    public long? SystemSubTypeId { get; set; }
    public string? SystemSubTypeName { get; set; }
    /// <summary>
    /// System.Text.Json skips this property and CategoryName when serializing, so they can be read
    /// in process but never reach JSON output.
    /// </summary>
    [JsonIgnore]
    public long? ServiceCategoryId { get; set; }
    [JsonIgnore]
    public string? CategoryName { get; set; }
    public long AssetId { get; set; }
    public string? AssetName { get; set;}
    public long? AssetSubTypeId { get; set; }
    public string? AssetSubTypeName { get; set; }
    /// <summary>
    /// Hidden from System.Text.Json output and set only by the two dagid overloads.
    /// </summary>
    [JsonIgnore]
    public string? AssetSubTypeResourceName { get; set; }
    public double? AssetPerformancePct { get; set; }
    public string? AssetPerformanceColor { get; set; }
    public int ServiceTypeId { get; set; }
    /// <summary>
    /// Defaults to 0, and the next property defaults to false. No constructor sets either, so both
    /// must be assigned after construction.
    /// </summary>
    public int RecommendationCount { get; set; }
    public bool HasAIGeneratedRecommendation { get; set; }
}
