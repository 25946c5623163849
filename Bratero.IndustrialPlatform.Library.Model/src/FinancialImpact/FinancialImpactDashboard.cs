using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.Omni;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact {
    /// <summary>
    /// Response object for the fetching finanical dashboard data.
    /// </summary>
    public class FinancialImpactDashboard {
        /// <summary>
        /// Tco savings by stage.
        /// </summary>
        public TcoSavingsPipeline TcoSavingsPipeline { get; set; }

        /// <summary>
        /// TCO Savings that are delivered, grouped by quarter.
        /// </summary>
        public List<TcoImplementedByQuarter> TcoImplementedByQuarter { get; set; }

        /// <summary>
        /// TCO Savings projects that are delivered, i.e., stage is Delivered.
        /// </summary>
        public double? LifetimeTcoSavingsDelivered { get; set; }

        /// <summary>
        /// OMNI TCO savings actual.
        /// </summary>
        public double? OmniTcoSavingsActual { get; set; }

        /// <summary>
        /// OMNI Product impact target.
        /// </summary>
        public double? OmniProductImpactTarget { get; set; }

        /// <summary>
        /// OMNI Product impact actual.
        /// </summary>
        public double? OmniProductImpactActual { get; set; }

        /// <summary>
        /// Target TCO savings from the settings.
        /// </summary>
        public double? TargetTcoSavings { get; set; }

        /// <summary>
        /// Whether the OMNI product impact is enabled in parent site setting.
        /// </summary>
        public bool? OmniProductionImpactToggle { get; set; }

        /// <summary>
        /// Specifies the project end stage.
        /// </summary>
        public StageType? ProjectLastStage { get; set; }
    }


    /// <summary>
    /// Total cost ownership savings by stage.
    /// </summary>
    public class TcoSavingByStage {
        /// <summary>
        /// Stage type.
        /// </summary>
        public StageType StageName { get; set; }

        /// <summary>
        /// Number of projects associated with the stage.
        /// </summary>
        public int ProjectCount { get; set; }

        /// <summary>
        /// Total savings amount.
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// List of roi savings.
        /// </summary>
        public List<RoiSavings> RoiSavings { get; set; } = new List<RoiSavings>();
    }



    /// <summary>
    /// Summerized saving info for each strategy type.
    /// </summary>
    public class TcoSavingsPipeline {
        /// <summary>
        /// Gets or sets total savings categorized by savings type.
        /// </summary>
        public List<TcoSavingByType> TcoSavingByType { get; set; }

        /// <summary>
        /// Gets or sets list of active projects, grouped by stage.
        /// </summary>
        public List<TcoSavingByStage> TcoSavingByStages { get; set; } = new List<TcoSavingByStage>();

        /// <summary>
        /// Gets or sets list of active projects.
        /// </summary>
        public List<ProjectOverview> FinancialImpactProjects { get; set; } = new List<ProjectOverview>();
    }



    /// <summary>
    /// Financial impact administration settings.
    /// </summary>
    public class ProjectOverviewAdminSetup {

        /// <summary>
        /// Indicate whether project overview has financial impact setup allowed from site setting.
        /// </summary>
        public bool IsAdminSetup { get; set; }

        /// <summary>
        /// Financial impact overview projects.
        /// </summary>
        public IEnumerable<ProjectOverview> ProjectOverviews { get; set; }

        /// <summary>
        /// Applicable stages for project overview plotting on tenant.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> ApplicableStages { get; set; }
    }

    /// <summary>
    /// TCO savings by stage administration settings.
    /// </summary>
    public class TcoSavingByStageAdminSetup {

        /// <summary>
        /// Indicate whether tco savings by stage has settup enabled from site setting.
        /// </summary>
        public bool IsAdminSetup { get; set; }

        /// <summary>
        /// TCO savings by stage.
        /// </summary>
        public IEnumerable<TcoSavingByStage> TcoSavingByStages { get; set; }

        /// <summary>
        /// Applicable stages for project overview plotting on tenant.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> ApplicableStages { get; set; }
    }
}
