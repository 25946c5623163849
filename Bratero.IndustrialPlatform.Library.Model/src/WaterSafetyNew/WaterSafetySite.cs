/*
 * Holds one site's water safety view. It carries a risk trend series and a growth risk status with
 * its prediction date. It also holds four status and percent pairs, for corporate and industry
 * compliance and performance, and five latest water condition readings. The constructor fills only
 * the identity, status and percent fields. The trend list starts empty, and the readings stay null
 * until assigned.
 */
using Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew.Charts;

namespace Bratero.IndustrialPlatform.Library.Model.WaterSafetyNew
{
    public class WaterSafetySite
    {
        /// <summary>
        /// The trend list starts empty, so points can be appended without a null check.
        /// </summary>
        public List<DateValueTag> LegionellaRiskTrends { get; set; } = new();
        public long SiteId { get; set; }
        public string SiteName { get; set; }
        public string LegionellaGrowthRiskStatus { get; set; }
        /// <summary>
        /// After the parameterless constructor this holds DateTime's default value, not null,
        /// because the type is non-nullable.
        /// </summary>
        public DateTime PredictionDate { get; set; }
        public string CorporateComplianceStatus { get; set; }
        public double CorporateCompliancePercent { get; set; }
        public string IndustryComplianceStatus { get; set; }
        public double IndustryCompliancePercent { get; set; }
        public string CorporatePerformanceStatus { get; set; }
        public double CorporatePerformancePercent { get; set; }
        public string IndustryPerformanceStatus { get; set; }
        public double IndustryPerformancePercent { get; set; }
        /// <summary>
        /// No constructor sets these five readings, so each stays null until a caller assigns it.
        /// </summary>
        public DateValueTag TemperatureStatus { get; set; }
        public DateValueTag WeatherStatus { get; set; }
        public DateValueTag OrpStatus { get; set; }
        public DateValueTag PhStatus { get; set; }
        public DateValueTag ConductivityStatus { get; set; }
        public WaterSafetySite()
        {
        }
        /// <summary>
        /// Status strings and percentages alternate in pairs. Swapping two double arguments still
        /// compiles, so keep the order: corporate before industry, and compliance before
        /// performance.
        /// </summary>
        public WaterSafetySite(long siteId, string siteName, string legionellaGrowthRiskStatus, DateTime predictionDate, string corporateComplianceStatus,
            double corporateCompliancePercent, string industryComplianceStatus,
            double industryCompliancePercent,
            string corporatePerformanceStatus,
            double corporatePerformancePercent,
            string industryPerformanceStatus,
            double industryPerformancePercent)
        {
            SiteId = siteId;
            SiteName = siteName;
            LegionellaGrowthRiskStatus = legionellaGrowthRiskStatus;
            PredictionDate = predictionDate;
            CorporateComplianceStatus = corporateComplianceStatus;
            CorporateCompliancePercent = corporateCompliancePercent;
            IndustryComplianceStatus = industryComplianceStatus;
            IndustryCompliancePercent = industryCompliancePercent;
            CorporatePerformanceStatus = corporatePerformanceStatus;
            CorporatePerformancePercent = corporatePerformancePercent;
            IndustryPerformanceStatus = industryPerformanceStatus;
            IndustryPerformancePercent = industryPerformancePercent;

        }
    }
}
