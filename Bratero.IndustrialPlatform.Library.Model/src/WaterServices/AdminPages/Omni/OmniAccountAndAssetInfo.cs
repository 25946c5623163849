/*
 * Bundles what an Omni admin page works with for one account: account info, common
 * financial-impact configuration, five separately named OmniAsset performance sections, a list of
 * site-level settings, enterprise settings and the overview. Each part is independent and may be
 * null, and the site-level list can hold many sites.
 */
using Bratero.CorePlatform.Library.Model.WaterServices.AdminPages.Omni;
using Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.FinancialImpact;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class OmniAccountAndAssetInfo
    {
        public OmniAcountInfo AdminPageAccountInfo { get; set; }
        public FiAdminCommonConfiguration AdminCommonConfiguration { get; set; }
        public OmniAsset OmniAdminPagePerformanceHeatExchanger { get; set; }
        public OmniAsset OmniAdminPagePerformanceCondenser { get; set; }
        public OmniAsset OmniAdminPagePerformance3DTCoolingTower { get; set; }
        public OmniAsset OmniAdminPagePerformanceChiller { get; set; }
        public OmniAsset OmniAdminPagePerformanceProcess { get; set; }
        public List<OmniSpecificSiteLevelSettings> OmniAdminPageSpecificSiteLevelSetting { get; set; }
        public OmniSpecificEnterpriseLevelSettings OmniAdminPageSpecificEnterpriseLevelSettings { get; set; }
        public OmniOverview OmniOverview { get; set; }
    }
}
