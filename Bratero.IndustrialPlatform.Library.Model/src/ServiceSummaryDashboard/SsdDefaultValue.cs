/*
 * Holds a single default flag, RestrictFiwidget, which is false unless set.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
	public class SsdDefaultValue
	{
		public bool RestrictFiwidget { get; set; }
	}
}
