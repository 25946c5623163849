// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.Chart.RadChartBase, RadCartesianChart and
// RadLegend (assembly Telerik.XamarinForms.Chart). The chart holds its series, axes, grid and behaviors
// and draws each line series as a polyline: x from the category (DateTime and numbers in proportion,
// other categories in order of appearance), y from the value within the vertical axis range (the
// NumericalAxis Minimum/Maximum, or the range of the data). The legend lists the provider's series.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Telerik.XamarinForms.Chart
{
    public abstract class RadChartBase : ContentView
    {
        /// <summary>
        /// Palette names are stored but never used in this stub. Series colours come only from
        /// LineSeries.Stroke, whereas Telerik fills them from the named palette.
        /// </summary>
        public static readonly BindableProperty PaletteNameProperty =
            BindableProperty.Create(nameof(PaletteName), typeof(string), typeof(RadChartBase), null);

        public static readonly BindableProperty SelectionPaletteNameProperty =
            BindableProperty.Create(nameof(SelectionPaletteName), typeof(string), typeof(RadChartBase), null);

        protected RadChartBase()
        {
            ChartBehaviors = new ObservableCollection<ChartBehavior>();
            ChartBehaviors.CollectionChanged += (s, e) => AdoptChildren(e);
        }

        public string PaletteName
        {
            get => (string)GetValue(PaletteNameProperty);
            set => SetValue(PaletteNameProperty, value);
        }

        public string SelectionPaletteName
        {
            get => (string)GetValue(SelectionPaletteNameProperty);
            set => SetValue(SelectionPaletteNameProperty, value);
        }

        public ObservableCollection<ChartBehavior> ChartBehaviors { get; }

        /// <summary>Raised when a series is added, removed or its data changes.</summary>
        internal event Action SeriesChanged;

        internal abstract IEnumerable<ChartSeries> GetSeries();

        protected void RaiseSeriesChanged()
        {
            SeriesChanged?.Invoke();
        }

        /// <summary>Makes chart elements take the chart's binding context, as the chart's children.</summary>
        protected void Adopt(Element element)
        {
            if (element != null)
            {
                element.Parent = this;
                SetInheritedBindingContext(element, BindingContext);
            }
        }

        protected void AdoptChildren(NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Element element in e.NewItems)
                {
                    Adopt(element);
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (Element element in GetChartElements())
            {
                SetInheritedBindingContext(element, BindingContext);
            }
        }

        protected virtual IEnumerable<Element> GetChartElements()
        {
            return ChartBehaviors;
        }
    }

    public class RadCartesianChart : RadChartBase
    {
        public static readonly BindableProperty HorizontalAxisProperty =
            BindableProperty.Create(nameof(HorizontalAxis), typeof(CartesianAxis), typeof(RadCartesianChart), null, propertyChanged: OnAxisChanged);

        public static readonly BindableProperty VerticalAxisProperty =
            BindableProperty.Create(nameof(VerticalAxis), typeof(CartesianAxis), typeof(RadCartesianChart), null, propertyChanged: OnAxisChanged);

        public static readonly BindableProperty GridProperty =
            BindableProperty.Create(nameof(Grid), typeof(CartesianChartGrid), typeof(RadCartesianChart), null, propertyChanged: OnGridChanged);

        private readonly AbsoluteLayout plotArea = new AbsoluteLayout();

        public RadCartesianChart()
        {
            Series = new ObservableCollection<CartesianSeries>();
            Series.CollectionChanged += OnSeriesCollectionChanged;
            plotArea.SizeChanged += (s, e) => Draw();
            Content = plotArea;
        }

        public CartesianAxis HorizontalAxis
        {
            get => (CartesianAxis)GetValue(HorizontalAxisProperty);
            set => SetValue(HorizontalAxisProperty, value);
        }

        public CartesianAxis VerticalAxis
        {
            get => (CartesianAxis)GetValue(VerticalAxisProperty);
            set => SetValue(VerticalAxisProperty, value);
        }

        public CartesianChartGrid Grid
        {
            get => (CartesianChartGrid)GetValue(GridProperty);
            set => SetValue(GridProperty, value);
        }

        public ObservableCollection<CartesianSeries> Series { get; }

        internal override IEnumerable<ChartSeries> GetSeries()
        {
            return Series;
        }

        protected override IEnumerable<Element> GetChartElements()
        {
            var elements = new List<Element>(base.GetChartElements());
            elements.AddRange(Series);
            elements.AddRange(new Element[] { HorizontalAxis, VerticalAxis, Grid }.Where(e => e != null));
            return elements;
        }

        private static void OnAxisChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var chart = (RadCartesianChart)bindable;
            if (oldValue is Axis oldAxis)
            {
                oldAxis.Changed = null;
            }
            if (newValue is Axis axis)
            {
                chart.Adopt(axis);
                axis.Changed = chart.Draw;
            }
            chart.Draw();
        }

        private static void OnGridChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadCartesianChart)bindable).Adopt((Element)newValue);
        }

        private void OnSeriesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (ChartSeries series in e.OldItems)
                {
                    series.Changed -= OnSeriesDataChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (ChartSeries series in e.NewItems)
                {
                    series.Changed += OnSeriesDataChanged;
                }
            }
            AdoptChildren(e);
            OnSeriesDataChanged();
        }

        private void OnSeriesDataChanged()
        {
            Draw();
            RaiseSeriesChanged();
        }

        /// <summary>Position of a category on the horizontal axis, or null when it cannot be placed.</summary>
        private static double? CategoryPosition(object category, IList<object> order)
        {
            switch (category)
            {
                case null:
                    return null;
                // The stub places DateTime and numeric categories in proportion to their value,
                // whatever type the horizontal axis is. Under a CategoricalAxis they are therefore
                // not evenly spaced as in Telerik. Only other categories get their index of first
                // appearance.
                case DateTime time:
                    return time.Ticks;
                case DateTimeOffset time:
                    return time.UtcTicks;
                case IConvertible number when !(category is string):
                    return Convert.ToDouble(number, System.Globalization.CultureInfo.InvariantCulture);
                default:
                    int index = order.IndexOf(category);
                    if (index < 0)
                    {
                        order.Add(category);
                        index = order.Count - 1;
                    }
                    return index;
            }
        }

        /// <summary>
        /// The stub draws each series as a bare polyline, with no axes, labels, grid lines or point
        /// markers. Stacked series overlap rather than stack.
        /// </summary>
        private void Draw()
        {
            plotArea.Children.Clear();
            var order = new List<object>();
            var placed = Series.Select(s => s.DataPoints
                .Select(p => (x: CategoryPosition(p.Category, order), y: p.Value))
                .Where(p => p.x.HasValue && p.y.HasValue)
                .Select(p => (x: p.x.Value, y: p.y.Value))
                .ToList()).ToList();
            var all = placed.SelectMany(p => p).ToList();
            if (all.Count == 0)
            {
                return;
            }
            double minX = all.Min(p => p.x), maxX = all.Max(p => p.x);
            var numerical = VerticalAxis as NumericalAxis;
            double minY = numerical != null && !double.IsNaN(numerical.Minimum) ? numerical.Minimum : all.Min(p => p.y);
            double maxY = numerical != null && !double.IsNaN(numerical.Maximum) ? numerical.Maximum : all.Max(p => p.y);
            double width = plotArea.Width > 0 ? plotArea.Width : 1;
            double height = plotArea.Height > 0 ? plotArea.Height : 1;
            for (int index = 0; index < Series.Count; index++)
            {
                var line = new Polyline { InputTransparent = true };
                if (Series[index] is LineSeries lineSeries)
                {
                    line.Stroke = new SolidColorBrush(lineSeries.Stroke);
                    line.StrokeThickness = lineSeries.StrokeThickness;
                }
                foreach ((double x, double y) in placed[index].OrderBy(p => p.x))
                {
                    double px = maxX > minX ? (x - minX) / (maxX - minX) * width : width / 2;
                    double py = maxY > minY ? height - (y - minY) / (maxY - minY) * height : height / 2;
                    line.Points.Add(new Point(px, py));
                }
                AbsoluteLayout.SetLayoutBounds(line, new Xamarin.Forms.Rectangle(0, 0, width, height));
                plotArea.Children.Add(line);
            }
        }
    }

    /// <summary>Lists the series of LegendProvider: a colour mark and the display name of each.</summary>
    public class RadLegend : ContentView
    {
        public static readonly BindableProperty LegendProviderProperty =
            BindableProperty.Create(nameof(LegendProvider), typeof(RadChartBase), typeof(RadLegend), null, propertyChanged: OnProviderChanged);

        public static readonly BindableProperty LegendItemFontColorProperty =
            BindableProperty.Create(nameof(LegendItemFontColor), typeof(Color), typeof(RadLegend), Color.Default, propertyChanged: (b, o, n) => ((RadLegend)b).Rebuild());

        private readonly StackLayout items = new StackLayout();

        public RadLegend()
        {
            Content = items;
        }

        public RadChartBase LegendProvider
        {
            get => (RadChartBase)GetValue(LegendProviderProperty);
            set => SetValue(LegendProviderProperty, value);
        }

        public Color LegendItemFontColor
        {
            get => (Color)GetValue(LegendItemFontColorProperty);
            set => SetValue(LegendItemFontColorProperty, value);
        }

        private static void OnProviderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var legend = (RadLegend)bindable;
            if (oldValue is RadChartBase oldChart)
            {
                oldChart.SeriesChanged -= legend.Rebuild;
            }
            if (newValue is RadChartBase chart)
            {
                chart.SeriesChanged += legend.Rebuild;
            }
            legend.Rebuild();
        }

        private void Rebuild()
        {
            items.Children.Clear();
            if (LegendProvider == null)
            {
                return;
            }
            foreach (ChartSeries series in LegendProvider.GetSeries())
            {
                var row = new StackLayout { Orientation = StackOrientation.Horizontal };
                // The mark colour is the series Stroke or Color.Default. Telerik would show the
                // palette colour of the series.
                row.Children.Add(new BoxView { WidthRequest = 12, HeightRequest = 12, Color = series is LineSeries line ? line.Stroke : Color.Default, VerticalOptions = LayoutOptions.Center });
                row.Children.Add(new Label { Text = series.DisplayName, TextColor = LegendItemFontColor });
                items.Children.Add(row);
            }
        }
    }
}
