// Stand-in for Telerik UI for Xamarin's Android chart renderer (Telerik.XamarinForms.ChartRenderer.Android)
// and the Telerik Android chart types it hands out (Com.Telerik.Widget.Chart.*, the tooltip contracts of
// Com.Telerik.Android.Primitives): the renderer makes a native chart view that mirrors the Forms chart's
// line series and behaviors (in the same order), so code can adjust the native series and axes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Com.Telerik.Widget.Chart.Visualization.Behaviors;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart;
using Xamarin.Forms.Platform.Android;
using FormsChart = Telerik.XamarinForms.Chart;

[assembly: Xamarin.Forms.ExportRenderer(typeof(FormsChart.RadCartesianChart), typeof(Telerik.XamarinForms.ChartRenderer.Android.CartesianChartRenderer))]

namespace Com.Telerik.Android.Primitives.Widget.Tooltip.Contracts
{
    public interface ITooltipContentAdapter : global::Android.Runtime.IJavaObject
    {
        bool ApplyDefaultStyles { get; set; }

        global::Android.Views.View GetView(Java.Lang.Object[] p0);
    }
}

namespace Com.Telerik.Widget.Chart.Engine.Axes.Common
{
    public enum AxisHorizontalLocation
    {
        Left = 0,
        Right = 1,
    }
}

namespace Com.Telerik.Widget.Chart.Visualization.Common
{
    /// <summary>A Java list as the chart keeps its series and behaviors.</summary>
    public class PresentationCollection<T> : Java.Lang.Object where T : class
    {
        private readonly List<T> mItems = new List<T>();

        public int Size() => mItems.Count;

        public T Get(int index) => index >= 0 && index < mItems.Count ? mItems[index] : throw new IndexOutOfRangeException("Index: " + index + ", Size: " + mItems.Count);

        public bool Add(T item) { mItems.Add(item); return true; }

        public bool Remove(T item) => mItems.Remove(item);

        public void Clear() => mItems.Clear();

        public T[] ToArray() => mItems.ToArray();
    }

    public abstract class ChartElementPresenter : Java.Lang.Object
    {
    }
}

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes
{
    public abstract class CartesianAxis : Java.Lang.Object
    {
        public virtual int LineColor { get; set; }

        public virtual global::Com.Telerik.Widget.Chart.Engine.Axes.Common.AxisHorizontalLocation HorizontalLocation { get; set; }
    }

    public class LinearAxis : CartesianAxis
    {
        public virtual double Minimum { get; set; }

        public virtual double Maximum { get; set; }
    }

    public class CategoricalAxis : CartesianAxis
    {
    }
}

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series
{
    public abstract class CartesianSeries : Java.Lang.Object
    {
        public virtual Axes.CartesianAxis HorizontalAxis { get; set; }

        public virtual Axes.CartesianAxis VerticalAxis { get; set; }
    }
}

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical
{
    public abstract class CategoricalSeriesBase : global::Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.CartesianSeries
    {
    }

    public class LineSeries : CategoricalSeriesBase
    {
        public LineSeries()
        {
        }

        /// <summary>The Forms series this native series shows.</summary>
        internal FormsChart.LineSeries Source { get; set; }

        public virtual int StrokeColor { get; set; }

        public virtual float StrokeThickness { get; set; }
    }
}

namespace Com.Telerik.Widget.Chart.Visualization.Behaviors
{
    public abstract class ChartBehavior : Java.Lang.Object
    {
        protected ChartBehavior(Context context)
        {
        }
    }

    public abstract class ChartPopupBehavior : ChartBehavior
    {
        protected ChartPopupBehavior(Context context) : base(context)
        {
        }

        public bool IsOpen { get; private set; }

        /// <summary>
        /// Open and Close only flip IsOpen in this stub; the Telerik behavior shows or hides its
        /// popup on the chart.
        /// </summary>
        public virtual void Open(Java.Lang.Object data) => IsOpen = true;

        public virtual void Close() => IsOpen = false;
    }

    public class ChartTooltipBehavior : ChartPopupBehavior
    {
        public ChartTooltipBehavior(Context context) : base(context)
        {
        }

        public global::Com.Telerik.Android.Primitives.Widget.Tooltip.Contracts.ITooltipContentAdapter ContentAdapter { get; private set; }

        public void SetContentAdapter(global::Com.Telerik.Android.Primitives.Widget.Tooltip.Contracts.ITooltipContentAdapter adapter) => ContentAdapter = adapter;
    }

    public class ChartTrackballBehavior : ChartPopupBehavior
    {
        public ChartTrackballBehavior(Context context) : base(context)
        {
        }
    }

    public class ChartPanAndZoomBehavior : ChartBehavior
    {
        public ChartPanAndZoomBehavior() : base(null)
        {
        }
    }

    public class ChartSelectionBehavior : ChartBehavior
    {
        public ChartSelectionBehavior() : base(null)
        {
        }
    }

    /// <summary>The tooltip's content: a view with the data point's category and value.</summary>
    public class ChartTooltipContentAdapter : Java.Lang.Object, global::Com.Telerik.Android.Primitives.Widget.Tooltip.Contracts.ITooltipContentAdapter
    {
        public ChartTooltipContentAdapter(Context context)
        {
            Context = context;
        }

        public ChartTooltipContentAdapter(Context context, int tooltipContentId) : this(context)
        {
        }

        protected Context Context { get; set; }

        public virtual bool ApplyDefaultStyles { get; set; } = true;

        public virtual int BackgroundColor { get; set; }

        public virtual int CategoryTextColor { get; set; }

        public virtual float CategoryTextSize { get; set; }

        /// <summary>
        /// This stub returns one TextView with each argument's text on its own line, null items as
        /// empty lines, and ignores ApplyDefaultStyles and the color and size properties; the
        /// Telerik adapter fills a styled layout with the point's category and value.
        /// </summary>
        public virtual global::Android.Views.View GetView(Java.Lang.Object[] p0)
        {
            var text = new global::Android.Widget.TextView(Context)
            {
                Text = string.Join(Environment.NewLine, (p0 ?? Array.Empty<Java.Lang.Object>()).Select(o => o?.ToString())),
            };
            return text;
        }
    }
}

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart
{
    public class RadCartesianChartView : global::Android.Views.ViewGroup
    {
        /// <summary>
        /// This view draws and measures nothing in this stub; the Telerik view renders the chart.
        /// </summary>
        public RadCartesianChartView(Context context) : base(context)
        {
        }

        public global::Com.Telerik.Widget.Chart.Visualization.Common.PresentationCollection<global::Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.CartesianSeries> Series { get; }
            = new global::Com.Telerik.Widget.Chart.Visualization.Common.PresentationCollection<global::Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.CartesianSeries>();

        public global::Com.Telerik.Widget.Chart.Visualization.Common.PresentationCollection<ChartBehavior> Behaviors { get; }
            = new global::Com.Telerik.Widget.Chart.Visualization.Common.PresentationCollection<ChartBehavior>();

        public Axes.CartesianAxis HorizontalAxis { get; set; }

        public Axes.CartesianAxis VerticalAxis { get; set; }

        /// <summary>What the chart shows when it has no data.</summary>
        public Java.Lang.Object EmptyContent { get; set; }
    }
}

namespace Telerik.XamarinForms.ChartRenderer.Android
{
    /// <summary>The native chart of a Forms RadCartesianChart.</summary>
    public class RadExtendedCartesianChartView : RadCartesianChartView
    {
        public RadExtendedCartesianChartView(Context context) : base(context)
        {
        }
    }

    public abstract class ChartRendererBase<TElement, TNative> : ViewRenderer<TElement, TNative>
        where TElement : FormsChart.RadChartBase where TNative : global::Android.Views.View
    {
        protected ChartRendererBase(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// Renders a RadCartesianChart: the native chart gets a line series for each Forms line series and a
    /// behavior for each Forms behavior, in the same order, and follows later changes of the series.
    /// </summary>
    public class CartesianChartRenderer : ChartRendererBase<FormsChart.RadCartesianChart, RadCartesianChartView>
    {
        public CartesianChartRenderer(Context context) : base(context)
        {
        }

        protected override RadCartesianChartView CreateNativeControl() => new RadExtendedCartesianChartView(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<FormsChart.RadCartesianChart> e)
        {
            if (e.OldElement != null) e.OldElement.Series.CollectionChanged -= OnSeriesChanged;
            base.OnElementChanged(e);
            if (e.NewElement == null || Control == null) return;
            e.NewElement.Series.CollectionChanged += OnSeriesChanged;
            // Each element change here gives fixed axes, a LinearAxis vertical and a
            // CategoricalAxis horizontal, whatever axes the Forms chart sets; the Telerik renderer
            // builds the native axes from the Forms chart's own.
            Control.VerticalAxis = new Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes.LinearAxis();
            Control.HorizontalAxis = new Com.Telerik.Widget.Chart.Visualization.CartesianChart.Axes.CategoricalAxis();
            SyncSeries();
            Control.Behaviors.Clear();
            foreach (var behavior in e.NewElement.ChartBehaviors)
            {
                // Any behavior other than the three matched ones becomes a selection behavior.
                // Behaviors are read only on element change, not when the Forms list changes
                // later.
                ChartBehavior native = behavior switch
                {
                    FormsChart.ChartTooltipBehavior _ => new ChartTooltipBehavior(Context),
                    FormsChart.ChartTrackBallBehavior _ => new ChartTrackballBehavior(Context),
                    FormsChart.ChartPanAndZoomBehavior _ => new ChartPanAndZoomBehavior(),
                    _ => new ChartSelectionBehavior(),
                };
                Control.Behaviors.Add(native);
            }
        }

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e) => SyncSeries();

        private void SyncSeries()
        {
            if (Control == null || Element == null) return;
            var existing = Control.Series.ToArray().OfType<Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical.LineSeries>().ToList();
            Control.Series.Clear();
            // Only line series are mirrored here, and of their properties only the link back
            // through Source; the Telerik renderer also handles the other series types and copies
            // colors, thickness and data.
            foreach (var series in Element.Series.OfType<FormsChart.LineSeries>())
            {
                var native = existing.FirstOrDefault(n => n.Source == series)
                    ?? new Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical.LineSeries { Source = series, VerticalAxis = Control.VerticalAxis, HorizontalAxis = Control.HorizontalAxis };
                Control.Series.Add(native);
            }
        }
    }
}
