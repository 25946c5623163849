/*
 * Holds one row of a cross-tab of dashboard trackers: the dashboard's identity, context point
 * type, corp account and site, service type, filter and file size, flags, modification count and
 * date range, followed by one integer column per widget name. The constructor takes all
 * thirty-seven values positionally and assigns each to its same-named property. Callers building
 * rows from a query must therefore match its parameter order exactly, since many neighbouring
 * arguments share a type and a swap would still compile.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard.DashboardTrackers
{
    public class DashboardWidgetTrackerXtab
    {
        public long DashboardTrackerId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public long GroupCpId { get; set; }
        public string CosmosDbId { get; set; }
        public int DashboardId { get; set; }
        public string DashboardName { get; set; }
        public string ProcessType { get; set; }
        public long CorpAcctCpId { get; set; }
        public string CorpAcctName { get; set; }
        public long SiteCpId { get; set; }
        public string SiteName { get; set; }
        public int ServiceTypeId { get; set; }
        public int ServiceSubTypeId { get; set; }
        /// <summary>
        /// An int here but a long in DashboardWidgetTrackerMap, so copying a value from that type
        /// into this one needs an explicit cast.
        /// </summary>
        public int FilterDurationInDays { get; set; }
        /// <summary>
        /// A decimal, matching DashboardTracker's fileSize, whereas SSdReport holds a nullable
        /// decimal instead.
        /// </summary>
        public decimal FileSize { get; set; }
        public bool IsDefaultView { get; set; }
        public bool IsDelete { get; set; }
        public long ModifiedBy { get; set; }
        public int ModifiedCount { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// From here on each property is an integer column for one widget name. There are fourteen,
        /// without the LastServiceVisitSummary, SystemAssurance and WaterFlowandUsage columns that
        /// the corp account row carries, so adding a widget means changing the property, the
        /// constructor parameter and the assignment together.
        /// </summary>
        public int ActionLog { get; set; }
        public int DataVisualizationChart { get; set; }
        public int Edata { get; set; }
        public int FinancialImpactCategorySaving { get; set; }
        public int FinancialImpactProjects { get; set; }
        public int Inventory { get; set; }
        public int MFA { get; set; }
        public int OMNI { get; set; }
        public int SitePerformanceListView { get; set; }
        public int Spacer { get; set; }
        public int SystemPerformancebyParameter { get; set; }
        public int TextEditor { get; set; }
        public int WaterQuality { get; set; }
        public int WaterUsage { get; set; }
        /// <summary>
        /// The mfa and omni parameters land in the upper-case MFA and OMNI properties; every other
        /// parameter is the camel-case form of its property name.
        /// </summary>
        public DashboardWidgetTrackerXtab(long dashboardTrackerId, long contextPointId, int contextPointTypeId, int contextPointSubTypeId, long groupCpId, string cosmosDbId, int dashboardId, string dashboardName, string processType, long corpAcctCpId, string corpAcctName, long siteCpId, string siteName, int serviceTypeId, int serviceSubTypeId, int filterDurationInDays, decimal fileSize, bool isDefaultView, bool isDelete, long modifiedBy, int modifiedCount, DateTime startDate, DateTime endDate, int actionLog, int dataVisualizationChart, int edata, int financialImpactCategorySaving, int financialImpactProjects, int inventory, int mfa, int omni, int sitePerformanceListView, int spacer, int systemPerformancebyParameter, int textEditor, int waterQuality, int waterUsage)
	    {
            DashboardTrackerId = dashboardTrackerId;
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            GroupCpId = groupCpId;
            CosmosDbId = cosmosDbId;
            DashboardId = dashboardId;
            DashboardName = dashboardName;
            ProcessType = processType;
            CorpAcctCpId = corpAcctCpId;
            CorpAcctName = corpAcctName;
            SiteCpId = siteCpId;
            SiteName = siteName;
            ServiceTypeId = serviceTypeId;
            ServiceSubTypeId = serviceSubTypeId;
            FilterDurationInDays = filterDurationInDays;
            FileSize = fileSize;
            IsDefaultView = isDefaultView;
            IsDelete = isDelete;
            ModifiedBy = modifiedBy;
            ModifiedCount = modifiedCount;
            StartDate = startDate;
            EndDate = endDate;
            ActionLog = actionLog;
            DataVisualizationChart = dataVisualizationChart;
            Edata = edata;
            FinancialImpactCategorySaving = financialImpactCategorySaving;
            FinancialImpactProjects = financialImpactProjects;
            Inventory = inventory;
            MFA = mfa;
            OMNI = omni;
            SitePerformanceListView = sitePerformanceListView;
            Spacer = spacer;
            SystemPerformancebyParameter = systemPerformancebyParameter;
            TextEditor = textEditor;
            WaterQuality = waterQuality;
            WaterUsage = waterUsage;
        }
    }
}
