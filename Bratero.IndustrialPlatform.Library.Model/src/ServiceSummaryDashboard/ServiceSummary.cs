/*
 * Holds the full state of one service summary dashboard for a context point. This covers identity
 * and naming, the corp account and optional group, service type and sub-type, tab placement, view
 * and delete flags, a filter duration or an explicit date range, audit ids, display settings, an
 * asset map, financial impact configuration, a unit preference and the ordered widgets.
 */
using Bratero.IndustrialPlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.IndustrialPlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class ServiceSummary
	{
		public string? Id { get; set; }
		public long ContextPointId { get; set; }
		public string? ContextPointName { get; set; }
		public int ContextPointTypeId { get; set; }
		public int ContextPointSubTypeId { get; set; }
		public long CorpAcctCpId { get; set; }
		public string? CorpAcctName { get; set; }
		public long? GroupContextPointId { get; set; }
		public int ServiceTypeId { get; set; }
		public int ServiceSubTypeId { get; set; }
		public string? DashboardName { get; set; }
		public int? DashboardId { get; set; }
		public int TabOrder { get; set; }
		public int? TabIndex { get; set; }
		public bool IsDefaultView { get; set; }
		public bool IsDelete { get; set; }
		public int? FilterDurationInDays { get; set; }
		public long? CreatedBy { get; set; }
		public long? ModifiedBy { get; set; }
		public bool CustomerLogoEnabled { get; set; }
		public bool RestrictFiWidget { get; set; }
		public DagGroupToAssetMapData? DagGroupToAssetMapData { get; set; }
		public FinancialImpactCommonConfig? FinancialImpactCommonConfig { get; set; }
		/// <summary>
		/// Nullable and never initialised here, so code reading it must handle null; each Widget
		/// carries its own order and an untyped configuration.
		/// </summary>
		public List<Widget>? Widgets { get; set; }
		public UnitsOfMeasurePreferenceType? UnitAndCurrencyPreferenceType { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
	}
}
