using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Xamarin.Forms;

namespace ControllerApp.Droid.CustomRenderer
{
    /// <summary>
    /// The tooltip content of the single-series alarm graph (set by ChartSeriesChartRenderer on the
    /// chart's tooltip behavior): the touched data point's category and value, in the activity's context.
    /// </summary>
    public class GraphTooltipContentAdapter : ChartTooltipContentAdapter
    {
        public GraphTooltipContentAdapter() : base(Forms.Context)
        {
        }
    }
}
