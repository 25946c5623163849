/*
 * Carries a subset of the ServiceSummary fields: identity, service type, dashboard id and name,
 * view and delete flags, unit preference, filter duration or date range and the asset map. It
 * leaves out the widgets, financial impact settings, tab placement and audit ids.
 */
using Bratero.IndustrialPlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.IndustrialPlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class ServiceSummaryData
	{
		public string? Id { get; set; }
		public long ContextPointId { get; set; }
		public int ServiceTypeId { get; set; }
		public int? DashboardId { get; set; }
		public string? DashboardName { get; set; }
		public bool IsDefaultView { get; set; }
		public bool IsDelete { get; set; }
		public UnitsOfMeasurePreferenceType? UnitAndCurrencyPreferenceType { get; set; }
		public int? FilterDurationInDays { get; set; }
		public DagGroupToAssetMapData? DagGroupToAssetMapData { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
	}
}
