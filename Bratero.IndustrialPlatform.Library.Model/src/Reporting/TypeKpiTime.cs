/*
 * Builds per-site onboarding KPI records for JSON output: counts of planned, created, mapped and
 * limit-set assets, controller counts, enabled services and dashboard widgets. Two wrapper classes
 * hold either a list of records or a single one. The main constructor turns delimited strings into
 * lists, so a flat row of data becomes JSON arrays.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.Reporting
{
    public class TypeKPIResponse
    {
        [JsonProperty("CorporateAcccountContextPointId")]
        public long CorporateAcccountContextPointId { get; set; }

        [JsonProperty("CorporateAccountName")]
        public string CorporateAccountName { get; set; }

        [JsonProperty("SiteContextPointId")]
        public long SiteContextPointId { get; set; }

        [JsonProperty("SiteName")]
        public string SiteName { get; set; }

        [JsonProperty("SiteCdmKey")]
        public long SiteCdmKey { get; set; }

        [JsonProperty("DagId")]
        public long DagId { get; set; }

        [JsonProperty("DagName")]
        public string DagName { get; set; }

        [JsonProperty("ServicesEnabled")]
        public List<string> ServicesEnabled { get; set; }

        [JsonProperty("SSDCustomized")]
        public bool SSDCustomized { get; set; }

        [JsonProperty("SSDWidgets")]
        public List<string> SSDWidgets { get; set; }

        [JsonProperty("TotalAssetsPlanned")]
        public int TotalAssetsPlanned { get; set; }

        [JsonProperty("TotalAssetsCreated")]
        public int TotalAssetsCreated { get; set; }

        [JsonProperty("TotalAssetsMapped")]
        public int TotalAssetsMapped { get; set; }
        
        /// <summary>
        /// The JSON name TotalAssetsWithLimits differs from the property name, so changing the
        /// attribute changes the wire format.
        /// </summary>
        [JsonProperty("TotalAssetsWithLimits")]
        public int TotalAssetsWithLimitsHarmonized { get; set; }
        
        [JsonProperty("TotalAssetsWQCapable")]
        public int TotalAssetsWQCapable { get; set; }

        [JsonProperty("CountOfControllerDatasources")]
        public int CountOfControllerDatasources { get; set; }

        [JsonProperty("CountOfMappedControllers")]
        public int CountOfMappedControllers { get; set; }

        [JsonProperty("IsOnboarding")]
        public bool IsOnboarding { get; set; }

        [JsonProperty("LastModifiedDateTime")]
        public DateTime LastModifiedDateTime { get; set; }

        public TypeKPIResponse() { }

        /// <summary>
        /// The arguments are not in property order: dagId and dagName come near the end, and
        /// wqCapableAssets comes last. Positional callers must follow this list exactly.
        /// </summary>
        public TypeKPIResponse(long accountId, string accountName, 
            long siteId, string siteName, long cdmKey,
            string servicesEnabled, int created, int mapped,
            int countcontrollerdata, int countmappeddata, DateTime dateTime, bool isSSd, 
            string widgets, long dagId, string dagName, int planned, int limits,
            bool isOnboarding,
            int wqCapableAssets)
        {
            CorporateAcccountContextPointId = accountId;
            CorporateAccountName = accountName;
            SiteContextPointId = siteId;
            SiteName = siteName;
            SiteCdmKey = cdmKey;
            TotalAssetsWQCapable = wqCapableAssets;

            // When servicesEnabled is null or whitespace, ServicesEnabled stays null rather than
            // becoming an empty list.
            if (!string.IsNullOrWhiteSpace(servicesEnabled))
            {
                ServicesEnabled = new List<string>();
                // RemoveEmptyEntries drops only zero-length pieces. With "x,,y" the empty piece is
                // dropped, but "x, ,y" keeps a single-space piece that trims to an empty string,
                // and Enum.Parse then throws.
                var services = servicesEnabled.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var service in services)
                {
                    // This Enum.Parse overload is case-sensitive and throws ArgumentException for
                    // any name not in ServicesEnabledEnum, which aborts construction. ToString
                    // then stores the enum's own name, so a numeric token is stored as the
                    // matching member name.
                    var serviceEnabled = (ServicesEnabledEnum)Enum.Parse(typeof(ServicesEnabledEnum), service.Trim());
                    ServicesEnabled.Add(serviceEnabled.ToString());
                }
            }
            SSDCustomized = isSSd;
            // Widgets are split on '|' with empty entries kept, so "w1||w2" gives three items, one
            // of them an empty string. Null or whitespace input leaves SSDWidgets null.
            if (!string.IsNullOrWhiteSpace(widgets)) {
                SSDWidgets = widgets.Split('|').ToList();
            }
            TotalAssetsCreated = created;
            TotalAssetsMapped = mapped;
            TotalAssetsPlanned = planned;
            TotalAssetsWithLimitsHarmonized = limits;
            CountOfControllerDatasources = countcontrollerdata;
            CountOfMappedControllers = countmappeddata;
            LastModifiedDateTime = dateTime;
            DagId = dagId;
            DagName = dagName;
            IsOnboarding = isOnboarding;
        }
    }

    public class TypeKPIResponseData
    {
        /// <summary>
        /// Both wrapper classes use the JSON key TypeKPIResponseData, one for a list and one for a
        /// single object, so a reader must know which shape to expect.
        /// </summary>
        [JsonProperty("TypeKPIResponseData")]

        public List<TypeKPIResponse> TypeKPIResponseList { get; set; }

        public TypeKPIResponseData() { }
    }

    public class TypeKPISingleResponseData
    {
        [JsonProperty("TypeKPIResponseData")]

        public TypeKPIResponse TypeKpiResponseData { get; set; }

        public TypeKPISingleResponseData() { }
    }
}
