/*
 * Splits a widget's configuration into untyped general and specific parts.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class WidgetConfiguration
	{
		public object? GeneralConfig { get; set; }
		public object? SpecificConfig { get; set; }
	}
}
