/*
 * Extends the dashboard configuration with a partition value and two optional lists, one of
 * context point identifiers and one of widgets. Either list may be null when not supplied.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Model.Common;
using Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard;

namespace Bratero.IndustrialPlatform.Library.Model.TerritoryView
{
    public class TerritoryViewConfiguration : DashboardConfiguration
  {
    public long PartitionBy { get; set; }
    public List<ContextPointIdentifier>? ContextPoints { get; set; }
    public List<Widget>? Widgets { get; set; }
  }
}
