/*
 * Holds a cross-tab row keyed by corp account: its id and name, a modification count, separate
 * counts of account-level and site-level dashboards, and one integer per widget name. The
 * constructor takes all twenty-two values positionally and assigns each to its same-named
 * property.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
    public class DashboardWidgetTrackerXtabCorpAcct
    {
        public long CorpAcctCpId { get; set; }
        public string CorpAcctName { get; set; }
        public int ModifiedCount { get; set; }
        public int CorpAcctDashboardCount { get; set; }
        public int SiteDashboardCount { get; set; }
        /// <summary>
        /// Seventeen widget columns follow, three more than DashboardWidgetTrackerXtab:
        /// LastServiceVisitSummary, SystemAssurance and WaterFlowandUsage. These sit among the
        /// other columns rather than at the end, so a new widget must be placed at the matching
        /// position in both the properties and the parameter list.
        /// </summary>
        public int ActionLog { get; set; }
        public int DataVisualizationChart { get; set; }
        public int Edata { get; set; }
        public int FinancialImpactCategorySaving { get; set; }
        public int FinancialImpactProjects { get; set; }
        public int Inventory { get; set; }
        public int MFA { get; set; }
        public int LastServiceVisitSummary { get; set; }
        public int OMNI { get; set; }
        public int SitePerformanceListView { get; set; }
        public int Spacer { get; set; }
        public int SystemAssurance { get; set; }
        public int SystemPerformancebyParameter { get; set; }
        public int TextEditor { get; set; }
        public int WaterFlowandUsage { get; set; }
        public int WaterQuality { get; set; }
        public int WaterUsage { get; set; }
        /// <summary>
        /// Purely positional: mfa and omni map to MFA and OMNI, and waterFlowandUsage sits between
        /// textEditor and waterQuality.
        /// </summary>
        public DashboardWidgetTrackerXtabCorpAcct(long corpAcctCpId, string corpAcctName, int modifiedCount, int corpAcctDashboardCount, int siteDashboardCount, int actionLog, int dataVisualizationChart, int edata, int financialImpactCategorySaving, int financialImpactProjects, int inventory, int mfa, int lastServiceVisitSummary, int omni, int sitePerformanceListView, int spacer, int systemAssurance, int systemPerformancebyParameter, int textEditor,int waterFlowandUsage, int waterQuality, int waterUsage)
        {
            CorpAcctCpId = corpAcctCpId;
            CorpAcctName = corpAcctName;
            ModifiedCount = modifiedCount;
            CorpAcctDashboardCount = corpAcctDashboardCount;
            SiteDashboardCount = siteDashboardCount;
            ActionLog = actionLog;
            DataVisualizationChart = dataVisualizationChart;
            Edata = edata;
            FinancialImpactCategorySaving = financialImpactCategorySaving;
            FinancialImpactProjects = financialImpactProjects;
            Inventory = inventory;
            MFA = mfa;
            LastServiceVisitSummary = lastServiceVisitSummary;
            OMNI = omni;
            SitePerformanceListView = sitePerformanceListView;
            Spacer = spacer;
            SystemAssurance = systemAssurance;
            SystemPerformancebyParameter = systemPerformancebyParameter;
            TextEditor = textEditor;
            WaterFlowandUsage = waterFlowandUsage;
            WaterQuality = waterQuality;
            WaterUsage = waterUsage;
        }
    }
}
