/*
 * Carries one system's performance result with its assets' results and site details, shaped for
 * Newtonsoft JSON output. The site id, name, city and state or province are excluded from JSON,
 * while SiteCountry is not. The three constructors fill different subsets: one sets offline days
 * but not the country, one sets the country but not offline days, and one sets only system fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Performance
{
    public class WqcPerformanceSystem
    {
		/// <summary>
		/// JsonIgnore keeps these site fields out of serialized JSON and leaves them unset on
		/// deserialization.
		/// </summary>
		[JsonIgnore]
		public long? DagId { get; set; }
		[JsonIgnore]
		public long SiteId { get; set; }
		[JsonIgnore]
		public string? SiteName { get; set; }
		[JsonIgnore]
		public string? SiteCity { get; set; }
		[JsonIgnore]
		public string? SiteStateProvince { get; set; }
        public long? SystemId { get; set; }
        public string? SystemName { get; set; }
        public long? SystemSubTypeId { get; set; }
        public string? SystemSubTypeName { get; set; }
        public double? SystemPerformancePct { get; set; }
        public string? SystemPerformanceColor { get; set; }
        /// <summary>
        /// Starts as an empty list, and no constructor fills it.
        /// </summary>
        public List<WqcPerformanceAsset> WqcPerformanceAssets { get; set; } = new List<WqcPerformanceAsset>();
        public string? SiteCountry { get; set; }
        /// <summary>
        /// Plain int, so an unset value and zero offline days look the same: both are 0.
        /// </summary>
        public int SystemOfflineDays { get; set; }

        public WqcPerformanceSystem() { }
        /// <summary>
        /// Sets offline days; SiteCountry stays null.
        /// </summary>
        public WqcPerformanceSystem(long? dagId, long siteId, string siteName, string siteCity,
                                    string siteStateProvince, long? systemId, string systemName
                                    , long? systemSubTypeId, string systemSubTypeName,
                                    double? systemPerformancePct, string systemPerformanceColor,
                                    int systemOfflineDays)
        {
            DagId = dagId;
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteStateProvince = siteStateProvince;
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            SystemPerformancePct = systemPerformancePct;
            SystemPerformanceColor = systemPerformanceColor;
            SystemOfflineDays = systemOfflineDays;
        }
        /// <summary>
        /// Sets only system fields: DagId and the site fields stay null, and SiteId stays 0.
        /// </summary>
        public WqcPerformanceSystem(long? systemId, string systemName
                                   , long? systemSubTypeId, string systemSubTypeName,
                                   double? systemPerformancePct, string systemPerformanceColor)
        {
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            SystemPerformancePct = systemPerformancePct;
            SystemPerformanceColor = systemPerformanceColor;
        }

        /// <summary>
        /// Adds siteCountry between siteCity and siteStateProvince. All three are strings, so
        /// swapped arguments still compile. SystemOfflineDays stays 0.
        /// </summary>
        public WqcPerformanceSystem(long? dagId, long siteId, string siteName, string siteCity,string siteCountry,
                                   string siteStateProvince, long? systemId, string systemName
                                   , long? systemSubTypeId, string systemSubTypeName,
                                   double? systemPerformancePct, string systemPerformanceColor)
        {
            DagId = dagId;
            SiteId = siteId;
            SiteName = siteName;
            SiteCity = siteCity;
            SiteCountry = siteCountry;
            SiteStateProvince = siteStateProvince;
            SystemId = systemId;
            SystemName = systemName;
            SystemSubTypeId = systemSubTypeId;
            SystemSubTypeName = systemSubTypeName;
            SystemPerformancePct = systemPerformancePct;
            SystemPerformanceColor = systemPerformanceColor;
        }
    }
}
