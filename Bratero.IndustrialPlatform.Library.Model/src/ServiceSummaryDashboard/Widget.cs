/*
 * Describes one dashboard widget by id, name, order, service type and display name, with its
 * configuration held as an untyped object.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class Widget
	{
		public int WidgetId { get; set; }
		public string? WidgetName { get; set; }
		public int WidgetOrder { get; set; }
		public int ServiceTypeId { get; set; }
		public string? WidgetDisplayName { get; set; }
		public object? WidgetConfiguration { get; set; }
	}
}
