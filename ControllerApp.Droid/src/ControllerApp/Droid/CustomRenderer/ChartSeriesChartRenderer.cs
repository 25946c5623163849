/*
 * Customizes the Android Telerik cartesian chart when its element is set. A chart with one series
 * gets a custom tooltip adapter, an empty placeholder for no data, and a subscription that closes
 * the tooltip when an AlarmDetailsPage sends "AlarmGraphToolTip". A chart with several series
 * gives each extra line series its own colored vertical axis, placed alternately on the right and
 * the left. When the view leaves the window, its series are cleared before the base teardown runs.
 */
using Android.Content;
using Android.Graphics;
using Com.Telerik.Widget.Chart.Engine.Axes.Common;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Bratero.EnvisionApps.ControllerApp;
using Bratero.EnvisionApps.ControllerApp.Views;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical;
using Telerik.XamarinForms.ChartRenderer.Android;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

namespace ControllerApp.Droid.CustomRenderer
{
    public class ChartSeriesChartRenderer : CartesianChartRenderer
    {
        /// <summary>
        /// Side for the next added axis: false puts it on the right, true on the left. It flips
        /// after each axis and is kept across calls, so the alternation continues from where the
        /// last chart change stopped.
        /// </summary>
        private bool verticalAxisPosition;
        /// <summary>
        /// Per-channel color multipliers that are scaled by the series index: index 1 gives RGB
        /// (50, 40, 30) and index 2 gives (100, 80, 60).
        /// </summary>
        private const int RedLineColor = 50;
        private const int GreenLineColor = 40;
        private const int BlueLineColor = 30;

        /// <summary>
        /// Initialization of the ChartSeriesChartRenderer
        /// </summary>
        /// <param name="context">Android context</param>
        public ChartSeriesChartRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Everytime when the Chart (which is defined in the CustomRenderer) changes,
        /// the method is called in order to automatically change the settings of
        /// the CartesianChart or a Series
        /// </summary>
        /// <param name="e">chart element (from telerik)</param>
        protected override void OnElementChanged(ElementChangedEventArgs<Telerik.XamarinForms.Chart.RadCartesianChart> e)
        {
            base.OnElementChanged(e);

            if (Control != null && Control.Series != null)
            {
                //All series
                var seriesArray = Control.Series.ToArray();

                if (seriesArray != null && seriesArray.Length > 0)
                {
                    if (seriesArray.Length == 1)
                    {
                        // The behavior at position 2 is used as the tooltip. If the control has no
                        // such behavior, or it is another type, trackball is null and the
                        // null-conditional calls below do nothing.
                        var trackball = ((RadExtendedCartesianChartView)Control)?.Behaviors?.Get(2) as
                            ChartTooltipBehavior;
                        trackball?.SetContentAdapter(new GraphTooltipContentAdapter());

                        Control.EmptyContent = string.Empty;

                        MessagingCenter.Subscribe<AlarmDetailsPage>(this, "AlarmGraphToolTip", (sender) => { trackball?.Close(); });
                    }
                    else
                    {
                        // Add a left or right vertical axis for each additional plot (the first plot keeps its own vertical axis)
                        for (int index = 1; index < seriesArray.Length; index++)
                        {
                            if (seriesArray[index] is LineSeries series)
                            {
                                var axis = new LinearAxis();
                                axis.LineColor = (int)Color.Rgb(index * RedLineColor, index * GreenLineColor, index * BlueLineColor);
                                axis.HorizontalLocation = verticalAxisPosition ? AxisHorizontalLocation.Left : AxisHorizontalLocation.Right;
                                series.VerticalAxis = axis;
                                series.VerticalAxis.LineColor = (int)Color.Rgb(index * RedLineColor, index * GreenLineColor, index * BlueLineColor);
                                verticalAxisPosition = !verticalAxisPosition;
                            }
                        }
                    }
                }
            }
        }

        protected override void OnDetachedFromWindow()
        {
            if (Control != null && Control.Series != null)
            {
                Control.Series.Clear();
            }

            base.OnDetachedFromWindow();
        }
    }
}
