/*
 * Plain data holders for water-safety KPI results: Legionella test rows, growth-risk figures,
 * compliance and performance metrics, site lists and dated trend points, with no behaviour beyond
 * property storage. Models nest, with a top-level object composing account, filter and metric
 * objects. Most child objects are created in property initializers and exposed through getter-only
 * properties, so a new instance arrives with that tree non-null and callers fill it in place
 * instead of replacing it. A few references default to null and stay null until assigned:
 * SiteDetails, LegionellaPositiveResults, LegionellaTestResultsAlerts, and every IEnumerable trend
 * sequence. The types ending in Dax either inherit an Api or Common shape, or hold a single trend
 * point object where the matching Api type holds a sequence.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety {
    /// <summary>
    /// Root of one export result: three descriptive strings plus one site row. Unlike the
    /// getter-only children elsewhere in the file, sites has a setter, so a caller may replace the
    /// preallocated row with another instance.
    /// </summary>
    public class WsiAssetTypeLegionellaTestResultsExportDax {
        public string account { get; set; }
        public string type { get; set; }
        public string duration { get; set; }
        public WsiAssetTypeLegionellaTestResultsExportSiteDax sites { get; set; } = new WsiAssetTypeLegionellaTestResultsExportSiteDax();
    }

    /// <summary>
    /// One exported test row with identifiers and Result kept as strings. The four flag columns are
    /// numeric, but PendingResultFlag is double while the other three are long, so code that
    /// assigns them from a common source must convert each to its own type.
    /// </summary>
    public class WsiAssetTypeLegionellaTestResultsExportSiteDax {
        public string SiteName { get; set; }
        public string TestId { get; set; }
        public DateTime DateSampled { get; set; }
        public string AssetName { get; set; }
        public string AssetType { get; set; }
        public string PortId { get; set; }
        public string Result { get; set; }
        public long PositiveResultFlag { get; set; }
        public long NegativeResultFlag { get; set; }
        public double PendingResultFlag { get; set; }
        public long PastDueResultFlag { get; set; }
    }

    /// <summary>
    /// Holds the same test facts as the export row, but TestId and PortId are long and Result is
    /// double. Moving data between the two classes therefore needs explicit number-to-string
    /// conversion, and in the other direction parsing that can fail on non-numeric text.
    /// </summary>
    public class WsiAssetTypeLegionellaTestResultsSites {
        public long TestId { get; set; }
        public string SiteName { get; set; }
        public DateTime DateSampled { get; set; }
        public string AssetName { get; set; }
        public string AssetType { get; set; }
        public long PortId { get; set; }
        public double Result { get; set; }
    }

    /// <summary>
    /// Empty subclass: it carries the whole Api shape with no extra members, so an instance can be
    /// passed anywhere a WsiCompliancePerformanceDetailsApi is expected.
    /// </summary>
    public class WsiCompliancePerformanceDetails1Dax : WsiCompliancePerformanceDetailsApi { }

    /// <summary>
    /// Both branches are created on construction and cannot be reassigned. Each one splits into
    /// Corporate and Industry holders, and each holder carries exactly one trend point rather than
    /// a sequence.
    /// </summary>
    public class WsiCompliancePerformanceDetails2Dax {
        public WsiCompliancePerformanceDetailsComplianceDax Compliance { get; } = new WsiCompliancePerformanceDetailsComplianceDax();
        public WsiCompliancePerformanceDetailsPerformanceDax Performance { get; } = new WsiCompliancePerformanceDetailsPerformanceDax();
    }

    /// <summary>
    /// Identifies the account context by id, name, type and subtype, all as strings with no
    /// validation here.
    /// </summary>
    public class WsiCompliancePerformanceDetailsAccount {
        public string ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public string ContextPointTypeId { get; set; }
        public string ContextPointType { get; set; }
        public string ContextPointSubType { get; set; }
        public string ContextPointSubTypeId { get; set; }
    }

    /// <summary>
    /// Account, Filters, Compliance and Performance are created with the instance and cannot be
    /// swapped out. The TrendPoints sequences inside the metric objects are not initialized, so
    /// they stay null until a caller sets them.
    /// </summary>
    public class WsiCompliancePerformanceDetailsApi {
        public WsiCompliancePerformanceDetailsAccount Account { get; } = new WsiCompliancePerformanceDetailsAccount();
        public WsiCompliancePerformanceDetailsFilters Filters { get; } = new WsiCompliancePerformanceDetailsFilters();
        public WsiCompliancePerformanceDetailsCorporateIndustryComplianceMetricsApi Compliance { get; } = new WsiCompliancePerformanceDetailsCorporateIndustryComplianceMetricsApi();
        public WsiCompliancePerformanceDetailsCorporateIndustryPerformanceMetricsApi Performance { get; } = new WsiCompliancePerformanceDetailsCorporateIndustryPerformanceMetricsApi();
    }

    /// <summary>
    /// Corporate and Industry share one holder type, so compliance trends for both scopes have the
    /// same single-point shape.
    /// </summary>
    public class WsiCompliancePerformanceDetailsComplianceDax {
        public WsiCompliancePerformanceDetailsMetricsDax Corporate { get; } = new WsiCompliancePerformanceDetailsMetricsDax();
        public WsiCompliancePerformanceDetailsMetricsDax Industry { get; } = new WsiCompliancePerformanceDetailsMetricsDax();
    }

    /// <summary>
    /// Counts and percentages for low, medium and high bands, plus a status string and a trend
    /// number. Nothing here ties the percentages to the totals, so whoever fills the object must
    /// keep them consistent. TrendPoints defaults to null.
    /// </summary>
    public class WsiCompliancePerformanceDetailsComplianceMetricsApi {
        public long TotalLowCompliance { get; set; }
        public long TotalMedCompliance { get; set; }
        public long TotalHighCompliance { get; set; }
        public double PercentageLowCompliance { get; set; }
        public double PercentageMedCompliance { get; set; }
        public double PercentageHighCompliance { get; set; }
        public long SitesMovedToLowCompliance { get; set; }
        public string Status { get; set; }
        public long TotalSitesOverall { get; set; }
        public long Trend { get; set; }
        public IEnumerable<WsiCompliancePerformanceDetailsTrendPoint> TrendPoints { get; set; }
    }

    /// <summary>
    /// Pairs two independent metric blocks created on construction. Writing to Corporate never
    /// affects Industry.
    /// </summary>
    public class WsiCompliancePerformanceDetailsCorporateIndustryComplianceMetricsApi {
        public WsiCompliancePerformanceDetailsComplianceMetricsApi Corporate { get; } = new WsiCompliancePerformanceDetailsComplianceMetricsApi();
        public WsiCompliancePerformanceDetailsComplianceMetricsApi Industry { get; } = new WsiCompliancePerformanceDetailsComplianceMetricsApi();
    }

    /// <summary>
    /// Same Corporate and Industry pairing as the compliance wrapper above, but holding performance
    /// metrics.
    /// </summary>
    public class WsiCompliancePerformanceDetailsCorporateIndustryPerformanceMetricsApi {
        public WsiCompliancePerformanceDetailsPerformanceMetricsApi Corporate { get; } = new WsiCompliancePerformanceDetailsPerformanceMetricsApi();
        public WsiCompliancePerformanceDetailsPerformanceMetricsApi Industry { get; } = new WsiCompliancePerformanceDetailsPerformanceMetricsApi();
    }

    /// <summary>
    /// Duration is a long in this filter, while several list models below carry duration as a
    /// string, so values passed between them need conversion.
    /// </summary>
    public class WsiCompliancePerformanceDetailsFilters {
        public long Duration { get; set; }
        public string SitesView { get; set; }
    }

    /// <summary>
    /// Holds one trend point created on construction, in contrast to the Api metrics, which hold a
    /// nullable sequence of the same point type.
    /// </summary>
    public class WsiCompliancePerformanceDetailsMetricsDax {
        public WsiCompliancePerformanceDetailsTrendPoint TrendPoints { get; } = new WsiCompliancePerformanceDetailsTrendPoint();
    }

    public class WsiCompliancePerformanceDetailsPerformanceDax {
        public WsiCompliancePerformanceDetailsMetricsDax Corporate { get; } = new WsiCompliancePerformanceDetailsMetricsDax();
        public WsiCompliancePerformanceDetailsMetricsDax Industry { get; } = new WsiCompliancePerformanceDetailsMetricsDax();
    }

    /// <summary>
    /// Mirrors the compliance metrics field for field, with Performance in place of Compliance in
    /// the names, so code that maps one can follow the same steps for the other.
    /// </summary>
    public class WsiCompliancePerformanceDetailsPerformanceMetricsApi {
        public long TotalLowPerformance { get; set; }
        public long TotalMedPerformance { get; set; }
        public long TotalHighPerformance { get; set; }
        public double PercentageLowPerformance { get; set; }
        public double PercentageMedPerformance { get; set; }
        public double PercentageHighPerformance { get; set; }
        public long SitesMovedToLowPerformance { get; set; }
        public string Status { get; set; }
        public long TotalSitesOverall { get; set; }
        public long Trend { get; set; }
        public IEnumerable<WsiCompliancePerformanceDetailsTrendPoint> TrendPoints { get; set; }
    }

    /// <summary>
    /// Until set, Date is DateTime.MinValue and Value is 0, so an untouched point is
    /// indistinguishable from a real zero reading at that date.
    /// </summary>
    public class WsiCompliancePerformanceDetailsTrendPoint {
        public DateTime Date { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// Empty subclass carrying the full site-details Api shape unchanged.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetails1Dax : WsiCompliancePerformanceSiteDetailsApi { }

    /// <summary>
    /// Exposes only the site summary, preallocated and getter-only. The Api model, by contrast,
    /// starts with SiteDetails null.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetails2Dax {
        public WsiCompliancePerformanceSiteDetailsSiteDetails SiteDetails { get; } = new WsiCompliancePerformanceSiteDetailsSiteDetails();
    }

    /// <summary>
    /// Compliance and Performance share one type. The member named SiteDetails here holds a
    /// risk-trend holder, not the WsiCompliancePerformanceSiteDetailsSiteDetails class used by the
    /// Api model.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetails3Dax {
        public WsiCompliancePerformanceSiteDetailsCompliancePerformance3Dax Compliance { get; } = new WsiCompliancePerformanceSiteDetailsCompliancePerformance3Dax();
        public WsiCompliancePerformanceSiteDetailsCompliancePerformance3Dax Performance { get; } = new WsiCompliancePerformanceSiteDetailsCompliancePerformance3Dax();
        public WsiCompliancePerformanceSiteDetailsLegionellaRiskTrends3Dax SiteDetails { get; } = new WsiCompliancePerformanceSiteDetailsLegionellaRiskTrends3Dax();
    }

    public class WsiCompliancePerformanceSiteDetailsAccount {
        public string ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public string ContextPointTypeId { get; set; }
        public string ContextPointType { get; set; }
        public string ContextPointSubTypeId { get; set; }
    }

    /// <summary>
    /// Every member is created on construction except SiteDetails, which is settable and starts
    /// null. The five status holders each wrap a single double.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetailsApi {
        public WsiCompliancePerformanceSiteDetailsAccount Account { get; } = new WsiCompliancePerformanceSiteDetailsAccount();
        public WsiCompliancePerformanceSiteDetailsFilters Filters { get; } = new WsiCompliancePerformanceSiteDetailsFilters();
        /// <summary>
        /// Stays null until a caller assigns it, so readers must check it before dereferencing.
        /// </summary>
        public WsiCompliancePerformanceSiteDetailsSiteDetails SiteDetails { get; set; } = null;
        public WsiCompliancePerformanceSiteDetailsCompliancePerformance Compliance { get; } = new WsiCompliancePerformanceSiteDetailsCompliancePerformance();
        public WsiCompliancePerformanceSiteDetailsCompliancePerformance Performance { get; } = new WsiCompliancePerformanceSiteDetailsCompliancePerformance();
        public WsiCompliancePerformanceSiteDetailsValue TemperatureStatus { get; } = new WsiCompliancePerformanceSiteDetailsValue();
        public WsiCompliancePerformanceSiteDetailsValue WeatherStatus { get; } = new WsiCompliancePerformanceSiteDetailsValue();
        public WsiCompliancePerformanceSiteDetailsValue OrpStatus { get; } = new WsiCompliancePerformanceSiteDetailsValue();
        public WsiCompliancePerformanceSiteDetailsValue PhStatus { get; } = new WsiCompliancePerformanceSiteDetailsValue();
        public WsiCompliancePerformanceSiteDetailsValue ConductivityStatus { get; } = new WsiCompliancePerformanceSiteDetailsValue();
    }

    /// <summary>
    /// Compliance and Performance both use this type, each with its own Corporate and Industry
    /// entries.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetailsCompliancePerformance {
        public WsiCompliancePerformanceSiteDetailsCorporateIndustry Corporate { get; } = new WsiCompliancePerformanceSiteDetailsCorporateIndustry();
        public WsiCompliancePerformanceSiteDetailsCorporateIndustry Industry { get; } = new WsiCompliancePerformanceSiteDetailsCorporateIndustry();
    }

    public class WsiCompliancePerformanceSiteDetailsCompliancePerformance3Dax {
        public WsiCompliancePerformanceSiteDetailsCorporateIndustry3Dax Corporate { get; } = new WsiCompliancePerformanceSiteDetailsCorporateIndustry3Dax();
        public WsiCompliancePerformanceSiteDetailsCorporateIndustry3Dax Industry { get; } = new WsiCompliancePerformanceSiteDetailsCorporateIndustry3Dax();
    }

    /// <summary>
    /// TotalCompliancePerformanceSites is a double while TotalSitesOverall is a long, so the two
    /// cannot be compared or divided without conversion. TrendPoints starts null.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetailsCorporateIndustry {
        public double TotalCompliancePerformanceSites { get; set; }
        public string Status { get; set; }
        public long TotalSitesOverall { get; set; }
        public long Trend { get; set; }
        public IEnumerable<WsiCompliancePerformanceSiteDetailsTrendPoint> TrendPoints { get; set; }
    }

    /// <summary>
    /// Holds a single preallocated point in place of the sequence carried by the Api counterpart.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetailsCorporateIndustry3Dax {
        public WsiCompliancePerformanceSiteDetailsTrendPoint TrendPoints { get; } = new WsiCompliancePerformanceSiteDetailsTrendPoint();
    }

    public class WsiCompliancePerformanceSiteDetailsFilters {
        public long Duration { get; set; }
        public string SitesView { get; set; }
    }

    /// <summary>
    /// Exposes one risk-trend point created on construction, with no way to replace it.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetailsLegionellaRiskTrends3Dax {
        public WsiCompliancePerformanceSiteDetailsTrendPoint LegionellaRiskTrends { get; } = new WsiCompliancePerformanceSiteDetailsTrendPoint();
    }

    /// <summary>
    /// Per-site summary. PredictionDate is a string rather than a DateTime, so no date parsing or
    /// validation happens in this class. Each status string pairs with a percentage double for
    /// corporate and industry compliance and performance.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetailsSiteDetails {
        public long SiteId { get; set; }
        public string SiteName { get; set; }
        public string LegionellaGrowthRiskStatus { get; set; }
        public string PredictionDate { get; set; }
        public string CorporateComplianceStatus { get; set; }
        public double CorporateCompliancePercent { get; set; }
        public string IndustryComplianceStatus { get; set; }
        public double IndustryCompliancePercent { get; set; }
        public string CorporatePerformanceStatus { get; set; }
        public double CorporatePerformancePercent { get; set; }
        public string IndustryPerformanceStatus { get; set; }
        public double IndustryPerformancePercent { get; set; }
        /// <summary>
        /// Sequence of dated risk values. It has no initializer, so it is null until set.
        /// </summary>
        public IEnumerable<WsiCompliancePerformanceSiteDetailsTrendPoint> LegionellaRiskTrends { get; set; }
    }

    /// <summary>
    /// Has the same members as the other trend point classes in this file, but it is a separate
    /// type, so values must be copied member by member to move between them.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetailsTrendPoint {
        public DateTime Date { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// Wraps a single reading. It defaults to 0 until assigned.
    /// </summary>
    public class WsiCompliancePerformanceSiteDetailsValue {
        public double Value { get; set; }
    }

    /// <summary>
    /// Shared header for the corporate site list. TotalRecords uses PascalCase while the other
    /// three members are lowercase, and it is a long count while duration is a string.
    /// </summary>
    public class WsiCorporateSitesListCommon {
        public string account { get; set; }
        public string type { get; set; }
        public string duration { get; set; }
        public long TotalRecords { get; set; }
    }

    /// <summary>
    /// CorporateSites holds one site row, preallocated but settable, so the caller may replace it.
    /// </summary>
    public class WsiCorporateSitesListDax : WsiCorporateSitesListCommon {
        public WsiCorporateSitesListSite CorporateSites { get; set; } = new WsiCorporateSitesListSite();
    }

    /// <summary>
    /// A site row with compliance and performance each held as a double value plus a status string.
    /// </summary>
    public class WsiCorporateSitesListSite {
        public long siteId { get; set; }
        public string SiteName { get; set; }
        public double Compliance { get; set; }
        public string ComplianceStatus { get; set; }
        public double Performance { get; set; }
        public string PerformanceStatus { get; set; }
    }

    /// <summary>
    /// Header strings shared by the single-site enterprise model.
    /// </summary>
    public class WsiEnterpriseSitesCommon {
        public string account { get; set; }
        public string type { get; set; }
        public string duration { get; set; }
    }

    /// <summary>
    /// The site row is created on construction and is getter-only, so callers fill its members.
    /// </summary>
    public class WsiEnterpriseSitesDax : WsiEnterpriseSitesCommon {
        public WsiEnterpriseSitesSite site { get; } = new WsiEnterpriseSitesSite();
    }

    /// <summary>
    /// Header for the enterprise site list, adding a long totalRecords count to the three strings.
    /// </summary>
    public class WsiEnterpriseSitesListCommon {
        public string account { get; set; }
        public string type { get; set; }
        public string duration { get; set; }
        public long totalRecords { get; set; }
    }

    /// <summary>
    /// Holds one preallocated, getter-only site row under the list header.
    /// </summary>
    public class WsiEnterpriseSitesListDax : WsiEnterpriseSitesListCommon {
        public WsiEnterpriseSitesListSite sites { get; } = new WsiEnterpriseSitesListSite();
    }

    /// <summary>
    /// In this row legionellaTest is a long, while the single-site model below stores
    /// legionellaTest as a string. Mapping between the two needs conversion.
    /// </summary>
    public class WsiEnterpriseSitesListSite {
        public long siteId { get; set; }
        public string siteName { get; set; }
        public string legionellaGrowth { get; set; }
        public long legionellaTest { get; set; }
        public string legionellaTestStatus { get; set; }
        public double compliance { get; set; }
        public string complianceStatus { get; set; }
        public double performance { get; set; }
        public string performanceStatus { get; set; }
    }

    /// <summary>
    /// Single-site detail with coordinates as doubles and the date as a string. Each metric pairs a
    /// value with a status string.
    /// </summary>
    public class WsiEnterpriseSitesSite {
        public long siteId { get; set; }
        public string siteName { get; set; }
        public string siteAddress { get; set; }
        public double siteLat { get; set; }
        public double siteLong { get; set; }
        public string date { get; set; }
        public string legionellaGrowth { get; set; }
        public string legionellaGrowthStatus { get; set; }
        public string legionellaTest { get; set; }
        public string legionellaTestStatus { get; set; }
        public double compliance { get; set; }
        public string complianceStatus { get; set; }
        public double performance { get; set; }
        public string performanceStatus { get; set; }
    }

    /// <summary>
    /// Account identity for the graph model. It has the same members as the site-details account
    /// but is a separate type.
    /// </summary>
    public class WsiKpiGraphAccount {
        public string ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public string ContextPointTypeId { get; set; }
        public string ContextPointType { get; set; }
        public string ContextPointSubTypeId { get; set; }
    }

    /// <summary>
    /// Base of the graph model. Account and Filters are both created with the instance and
    /// getter-only.
    /// </summary>
    public class WsiKpiGraphCommon {
        public WsiKpiGraphAccount Account { get; } = new WsiKpiGraphAccount();
        public WsiKpiGraphFilters Filters { get; } = new WsiKpiGraphFilters();
    }

    /// <summary>
    /// Four series, each preallocated with one trend point. Assigning to one series never touches
    /// another.
    /// </summary>
    public class WsiKpiGraphDax : WsiKpiGraphCommon {
        public WsiKpiGraphSubDax LegionellaGrowth { get; } = new WsiKpiGraphSubDax();
        public WsiKpiGraphSubDax LegionellaTest { get; } = new WsiKpiGraphSubDax();
        public WsiKpiGraphSubDax Compliance { get; } = new WsiKpiGraphSubDax();
        public WsiKpiGraphSubDax Performance { get; } = new WsiKpiGraphSubDax();
    }

    /// <summary>
    /// Graph filtering carries only a numeric Duration. There is no SitesView, unlike the
    /// compliance filters.
    /// </summary>
    public class WsiKpiGraphFilters {
        public long Duration { get; set; }
    }

    /// <summary>
    /// Wraps a single point created on construction.
    /// </summary>
    public class WsiKpiGraphSubDax {
        public WsiKpiGraphTrendPoint TrendPoints { get; } = new WsiKpiGraphTrendPoint();
    }

    public class WsiKpiGraphTrendPoint {
        public DateTime Date { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// Adds one bottom10Sites row to the inherited account and filters. The property holds a single
    /// object, not a sequence.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetails1Dax : WsiLegionellaGrowthRiskDetailsCommon {
        public WsiLegionellaGrowthRiskDetailsBottom10Sites bottom10Sites { get; } = new WsiLegionellaGrowthRiskDetailsBottom10Sites();
    }

    /// <summary>
    /// Exposes only the growth-risk summary block, preallocated and getter-only.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetails2Dax {
        public WsiLegionellaGrowthRiskDetailsLegionellaGrowthRisk legionellaGrowthRisk { get; } = new WsiLegionellaGrowthRiskDetailsLegionellaGrowthRisk();
    }

    /// <summary>
    /// Exposes one distribution entry created on construction.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetails3Dax {
        public WsiLegionellaGrowthRiskDetailsLegionellaRiskDistribution legionellaRiskDistribution { get; } = new WsiLegionellaGrowthRiskDetailsLegionellaRiskDistribution();
    }

    /// <summary>
    /// The account here is just two strings, unlike the richer ContextPoint account types.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetailsAccount {
        public string corporateAccount { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// A site row in which legionellaTest is a string, matching the single-site model rather than
    /// the enterprise list row.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetailsBottom10Sites {
        public long siteId { get; set; }
        public string siteName { get; set; }
        public string legionellaGrowth { get; set; }
        public string legionellaGrowthStatus { get; set; }
        public string legionellaTest { get; set; }
        public string legionellaTestStatus { get; set; }
        public double compliance { get; set; }
        public string complianceStatus { get; set; }
        public double performance { get; set; }
        public string performanceStatus { get; set; }
    }

    /// <summary>
    /// Base for the growth-risk details models. account and filters are created on construction and
    /// cannot be replaced.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetailsCommon {
        public WsiLegionellaGrowthRiskDetailsAccount account { get; } = new WsiLegionellaGrowthRiskDetailsAccount();
        public WsiLegionellaGrowthRiskDetailsFilters filters { get; } = new WsiLegionellaGrowthRiskDetailsFilters();
    }

    /// <summary>
    /// duration is a string in this filter, not the long used by the compliance and graph filters.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetailsFilters {
        public string duration { get; set; }
    }

    /// <summary>
    /// Band counts and percentages, moved-to counts for each band, and initial and final site
    /// totals for the trend. Nothing here derives trendFlag or the percentages from the counts, so
    /// the populating code sets them all.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetailsLegionellaGrowthRisk {
        public long totalLow { get; set; }
        public long totalMed { get; set; }
        public long totalHigh { get; set; }
        public double percentageLow { get; set; }
        public double percentageMed { get; set; }
        public double percentageHigh { get; set; }
        public long sitesMovedToLow { get; set; }
        public long sitesMovedToMedium { get; set; }
        public long sitesMovedToHigh { get; set; }
        public string status { get; set; }
        public long totalSitesOverall { get; set; }
        public long trendSitesInitial { get; set; }
        public long totalSitesFinal { get; set; }
        public string trendFlag { get; set; }
    }

    /// <summary>
    /// One dated row splitting the sites into low, medium and high percentages. Nothing here
    /// enforces that they add up to any total.
    /// </summary>
    public class WsiLegionellaGrowthRiskDetailsLegionellaRiskDistribution {
        public DateTime date { get; set; }
        public double percentageLow { get; set; }
        public double percentageMed { get; set; }
        public double percentageHigh { get; set; }
    }

    /// <summary>
    /// Header strings plus a long totalRecords for the growth-risk list.
    /// </summary>
    public class WsiLegionellaGrowthRiskListCommon {
        public string account { get; set; }
        public string type { get; set; }
        public string duration { get; set; }
        public long totalRecords { get; set; }
    }

    /// <summary>
    /// Holds one preallocated, getter-only asset row under the list header.
    /// </summary>
    public class WsiLegionellaGrowthRiskListDax : WsiLegionellaGrowthRiskListCommon {
        public WsiLegionellaGrowthRiskListSite sites { get; } = new WsiLegionellaGrowthRiskListSite();
    }

    /// <summary>
    /// Asset-level row keyed by a numeric PortId. The water readings are doubles, and the risk
    /// level is a string.
    /// </summary>
    public class WsiLegionellaGrowthRiskListSite {
        public long PortId { get; set; }
        public string AssetName { get; set; }
        public string AssetSubTypeName { get; set; }
        public string LegionellaGrowthRisk { get; set; }
        public double WeatherIndex { get; set; }
        public double Conductivity { get; set; }
        public double ORPValue { get; set; }
        public double PHValue { get; set; }
        public double Temperature { get; set; }
    }

    /// <summary>
    /// Header for the growth-risk site list, with the same shape as the other list headers but a
    /// distinct type.
    /// </summary>
    public class WsiLegionellaGrowthRiskSitesListCommon {
        public string account { get; set; }
        public string type { get; set; }
        public string duration { get; set; }
        public long totalRecords { get; set; }
    }

    /// <summary>
    /// Holds one site row created on construction.
    /// </summary>
    public class WsiLegionellaGrowthRiskSitesListDax : WsiLegionellaGrowthRiskSitesListCommon {
        public WsiLegionellaGrowthRiskSitesListSite sites { get; } = new WsiLegionellaGrowthRiskSitesListSite();
    }

    /// <summary>
    /// Site-level readings. WeatherIndexStatus is a double and PascalCase, unlike the lowercase
    /// reading names beside it, and lastUpdatedDate is kept as a string.
    /// </summary>
    public class WsiLegionellaGrowthRiskSitesListSite {
        public long siteId { get; set; }
        public string siteName { get; set; }
        public string lastUpdatedDate { get; set; }
        public string legionellaGrowth { get; set; }
        public double weatherIndex { get; set; }
        public double conductivity { get; set; }
        public double orpValue { get; set; }
        public double phValue { get; set; }
        public double temperature { get; set; }
        public double WeatherIndexStatus { get; set; }
    }

    /// <summary>
    /// Empty subclass carrying the full test-results Api shape.
    /// </summary>
    public class WsiLegionellaTestResultsDetails1Dax : WsiLegionellaTestResultsDetailsApi { }

    /// <summary>
    /// Inherits one positive-results range row directly, so an instance is itself a range record
    /// rather than a wrapper.
    /// </summary>
    public class WsiLegionellaTestResultsDetails2Dax : WsiLegionellaTestResultsDetailsLegionellaPositiveResults { }

    /// <summary>
    /// Exposes the alert counts through a preallocated, getter-only holder.
    /// </summary>
    public class WsiLegionellaTestResultsDetails3Dax {
        public WsiLegionellaTestResultsDetailsLegionellaTestResultsAlerts LegionellaTestResultsAlerts { get; } = new WsiLegionellaTestResultsDetailsLegionellaTestResultsAlerts();
    }

    /// <summary>
    /// Account identity with an extra CustomerViewOfCustomer string not present in the other
    /// account types.
    /// </summary>
    public class WsiLegionellaTestResultsDetailsAccount {
        public string ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public string ContextPointTypeId { get; set; }
        public string ContextPointType { get; set; }
        public string CustomerViewOfCustomer { get; set; }
        public string ContextPointSubTypeId { get; set; }
    }

    /// <summary>
    /// LegionellaTestResults is always created, but LegionellaPositiveResults and
    /// LegionellaTestResultsAlerts are settable and start null. Callers must assign or null-check
    /// those two.
    /// </summary>
    public class WsiLegionellaTestResultsDetailsApi {
        public WsiLegionellaTestResultsDetailsAccount Account { get; } = new WsiLegionellaTestResultsDetailsAccount();
        public WsiLegionellaTestResultsDetailsFilters Filters { get; } = new WsiLegionellaTestResultsDetailsFilters();
        public IEnumerable<WsiLegionellaTestResultsDetailsLegionellaPositiveResults> LegionellaPositiveResults { get; set; } = null;
        public WsiLegionellaTestResultsDetailsLegionellaTestResults LegionellaTestResults { get; } = new WsiLegionellaTestResultsDetailsLegionellaTestResults();
        public WsiLegionellaTestResultsDetailsLegionellaTestResultsAlerts LegionellaTestResultsAlerts { get; set; } = null;
    }

    public class WsiLegionellaTestResultsDetailsFilters {
        public long Duration { get; set; }
        public string SitesView { get; set; }
    }

    /// <summary>
    /// One range bucket of positive results. RangeLow is a string while RangeHigh is a long, and
    /// CorporateAccountId is a double, so comparing the bounds or joining on the id needs
    /// conversion.
    /// </summary>
    public class WsiLegionellaTestResultsDetailsLegionellaPositiveResults {
        public long ResultsCount { get; set; }
        public string RangeLow { get; set; }
        public long RangeHigh { get; set; }
        public double CorporateAccountId { get; set; }
        public string RangeId { get; set; }
    }

    /// <summary>
    /// Totals and percentages for positive, non-detect and no-test sites, plus red and yellow alert
    /// counts. These alert counts are separate from the alerts class, so both must be set when both
    /// are used.
    /// </summary>
    public class WsiLegionellaTestResultsDetailsLegionellaTestResults {
        public long TotalSitesOverall { get; set; }
        public long TotalPositive { get; set; }
        public long TotalNonDetect { get; set; }
        public long TotalNoTest { get; set; }
        public double PercentagePositive { get; set; }
        public double PercentageNonDetect { get; set; }
        public double PercentageNoTest { get; set; }
        public long TestAlertRed { get; set; }
        public long TestAlertYellow { get; set; }
        public long trendSitesInitial { get; set; }
        public long trendSitesFinal { get; set; }
    }

    /// <summary>
    /// Red and yellow alert counts, both 0 until assigned.
    /// </summary>
    public class WsiLegionellaTestResultsDetailsLegionellaTestResultsAlerts {
        public long TestAlertRed { get; set; }
        public long TestAlertYellow { get; set; }
    }

    /// <summary>
    /// Header strings for the test sites list. There is no totalRecords count, unlike the other
    /// list headers.
    /// </summary>
    public class WsiLegionellaTestSitesListCommon {
        public string account { get; set; }
        public string type { get; set; }
        public string duration { get; set; }
    }

    /// <summary>
    /// Adds a sites object created on construction and exposed getter-only, so callers populate it
    /// in place.
    /// </summary>
    public class WsiLegionellaTestSitesListDax : WsiLegionellaTestSitesListCommon {
        public WsiLegionellaTestSitesListSites sites { get; } = new WsiLegionellaTestSitesListSites();
    }
}
