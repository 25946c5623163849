/*
 * One site's row in a Legionella growth-risk list: identifiers, name, duration, risk status, and
 * compliance and performance percentages. The constructor sets all of these. SiteUrl and
 * DurationText stay null until assigned, and the non-nullable string parameters are stored in
 * nullable properties.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety.Portal;

public class WscpSiteLegionellaGrowthRisk
{
    public WscpSiteLegionellaGrowthRisk()
    {
        
    }
    public WscpSiteLegionellaGrowthRisk(long siteId, string cdmSiteNo, string siteName, int duration, string growthRiskStatus, double? compliancePct, double? performancePct)
    {
        SiteId = siteId;
        CdmSiteNo = cdmSiteNo;
        SiteName = siteName;
        Duration = duration;
        GrowthRiskStatus = growthRiskStatus;
        CompliancePct = compliancePct;
        PerformancePct = performancePct;
    }

    public long SiteId { get; set; }
    public string? CdmSiteNo { get; set; }
    public string? SiteName { get; set; }
    public int Duration { get; set; }
    public string? GrowthRiskStatus { get; set; }
    public double? CompliancePct { get; set; }
    public double? PerformancePct { get; set; }
    public string? SiteUrl { get; set; }
    public string? DurationText { get; set; }
}
