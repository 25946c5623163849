/*
 * Turns a WsAccountInfoAndAsset into a front-end shape. The account info and the asset list are
 * carried over as the same instances, while the overview and its settings are rebuilt as
 * FEDWsOverview and FEDWsOverviewSettings. The settings step reshapes threshold rows keyed by KPI
 * type into three fixed status rows, Red, Amber and Green, each holding a Performance and a
 * Compliance value. Each constructor checks its own input for null, so a null at any level leaves
 * that level's properties at their defaults instead of throwing.
 */
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;
using System;
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.Base.WaterServices;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class FEDWsAccountAndAdminInfo
    {
        public WsAcountInfo AdminPageAccountInfo { get; set; }
        public List<WsAsset> WsAssets { get; set; }

        public FEDWsOverview WsOverview { get; set; }

        /// <summary>
        /// A null argument leaves all three properties null. Otherwise WsOverview is always
        /// created, even when the source overview is null; in that case it holds only default
        /// values and a null Settings.
        /// </summary>
        public FEDWsAccountAndAdminInfo(WsAccountInfoAndAsset accountInfoAndAsset)
        {
            if (accountInfoAndAsset != null){
                AdminPageAccountInfo = accountInfoAndAsset.AdminPageAccountInfo;
                WsAssets = accountInfoAndAsset.WsAssets;
                WsOverview = new FEDWsOverview(accountInfoAndAsset.WsOverview);
            }
        }

        public FEDWsAccountAndAdminInfo()
        {

        }
    }
    /// <summary>
    /// Field-by-field copy of WsOverview, with Settings converted into the status-row form.
    /// </summary>
    public class FEDWsOverview
    {
        public string Id { get; set; }
        public int ServiceTypeId { get; set; }
        public int ParentId { get; set; }
        public int ParentTypeId { get; set; }
        public int ParentSubTypeId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public int ServicePlanTypeId { get; set; }
        public string? VersionNo { get; set; }
        public string? ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public FEDWsOverviewSettings Settings { get; set; }

        public FEDWsOverview() 
        { 
        }

        public FEDWsOverview(WsOverview wsOverview)
        {
            if(wsOverview != null)
            {                
                Id = wsOverview.Id;
                ParentId = wsOverview.ParentId;
                ParentTypeId = wsOverview.ParentTypeId;
                ParentSubTypeId = wsOverview.ParentSubTypeId;
                ContextPointTypeId = wsOverview.ContextPointTypeId;
                ContextPointSubTypeId = wsOverview.ContextPointSubTypeId;
                ServiceTypeId = wsOverview.ServiceTypeId;
                ServicePlanTypeId = wsOverview.ServicePlanTypeId;
                ContextPointId = wsOverview.ContextPointId;
                VersionNo = wsOverview.VersionNo;
                ModifiedDate = wsOverview.ModifiedDate;
                ModifiedOn = wsOverview.ModifiedOn;
                ModifiedBy = wsOverview.ModifiedBy;
                CreatedOn = wsOverview.CreatedOn;
                // Created whenever wsOverview is not null. A null source settings object leaves
                // EnabledSystemTypes and RagThresholds null and DistributionRanges an empty list.
                Settings = new FEDWsOverviewSettings(wsOverview.Settings);
            }          
        }
    }

    public class FEDWsOverviewSettings
    {
        public WsEnabledSystemType EnabledSystemTypes { get; set; }
        public List<FEDWsRygThreshold> RagThresholds { get; set; }
        /// <summary>
        /// Starts empty, but the constructor replaces it with the source list whenever source
        /// settings exist, and that list may be null.
        /// </summary>
        public List<WsDistributionRange> DistributionRanges { get; set; } = new List<WsDistributionRange>();
    

    public FEDWsOverviewSettings(WsOverviewSettings wsOverviewSettings)
        {
            if (wsOverviewSettings != null)
            {
                EnabledSystemTypes = wsOverviewSettings.EnabledSystemTypes;
                // When source settings exist, the output always has exactly these three rows in
                // this order. Only Red and Green are ever filled, so Amber keeps null Performance
                // and Compliance.
                var rygThresholds = new List<FEDWsRygThreshold>
                {
                    new FEDWsRygThreshold()
                    {
                        Id = 1, 
                        Status = "Red"
                    },
                    new FEDWsRygThreshold()
                    {
                        Id = 2, 
                        Status = "Amber"
                    },
                    new FEDWsRygThreshold()
                    {
                        Id = 3, 
                        Status = "Green"
                    }
                };
                // With no source rows, the three rows are returned with null values.
                if (wsOverviewSettings.RagThresholds != null && wsOverviewSettings.RagThresholds.Count>0)
                {
                    // Each source row is applied to every target row, so a later source row with
                    // the same KPI type overwrites earlier values. Example: a Performance row with
                    // ThresholdRedAmber 60 and ThresholdAmberGreen 80 sets Red.Performance to 60
                    // and Green.Performance to 80.
                    foreach (var sourceThreshold in wsOverviewSettings.RagThresholds)
                    {
                        foreach (var targetThreshold in rygThresholds)
                        {
                            // KPI types are matched against the enum descriptions ignoring case. A
                            // row matching neither Performance nor Compliance changes nothing.
                            if (string.Equals(sourceThreshold.KpiType,KpiType.Performance.GetDescription(), StringComparison.OrdinalIgnoreCase))
                            {
                                if (targetThreshold.Status.Equals("Red"))
                                {
                                    targetThreshold.Performance = sourceThreshold.ThresholdRedAmber;
                                }
                                else if (targetThreshold.Status.Equals("Green"))
                                {
                                    targetThreshold.Performance = sourceThreshold.ThresholdAmberGreen;
                                }

                                // A row already matched as Performance is not tested as
                                // Compliance.
                                continue;
                            }

                            if (string.Equals(sourceThreshold.KpiType, KpiType.Compliance.GetDescription(), StringComparison.OrdinalIgnoreCase)){
                                if (targetThreshold.Status.Equals("Red"))
                                {
                                    targetThreshold.Compliance = sourceThreshold.ThresholdRedAmber;
                                }
                                else if (targetThreshold.Status.Equals("Green"))
                                {
                                    targetThreshold.Compliance = sourceThreshold.ThresholdAmberGreen;
                                }
                            }
                        }
                    }
                }

                RagThresholds = rygThresholds;
                // Replaces the empty default with the source list instance, which can be null.
                DistributionRanges = wsOverviewSettings.DistributionRanges;
            }
        }
    }

    /// <summary>
    /// One status row. Performance and Compliance hold the boundary values copied from source
    /// threshold rows, or null when none applied.
    /// </summary>
    public class FEDWsRygThreshold
    {
        public int Id { get; set; }
        public string Status { get; set; }
        public string Compliance { get; set; }
        public string Performance { get; set; }
        public FEDWsRygThreshold()
        {

        }
    }
}
