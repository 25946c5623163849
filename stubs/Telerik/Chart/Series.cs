// Stand-in for Telerik UI for Xamarin: the chart series of Telerik.XamarinForms.Chart (assembly
// Telerik.XamarinForms.Chart): ChartSeries, CategoricalSeries, LineSeries, their data point bindings
// (a property name given as a string in XAML) and data points. A series reads one data point from each
// ItemsSource item: the category and the value named by CategoryBinding and ValueBinding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public enum ChartSeriesCombineMode
    {
        None,
        Cluster,
        Stack,
        Stack100
    }

    /// <summary>Reads one value of a data point from a data item.</summary>
    [TypeConverter(typeof(DataPointBindingTypeConverter))]
    public abstract class DataPointBinding
    {
        public abstract object GetValue(object item);
    }

    /// <summary>Reads the property named PropertyName.</summary>
    public class PropertyNameDataPointBinding : DataPointBinding
    {
        public PropertyNameDataPointBinding()
        {
        }

        public PropertyNameDataPointBinding(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        public override object GetValue(object item)
        {
            if (item == null || string.IsNullOrEmpty(PropertyName))
            {
                return null;
            }
            PropertyInfo property = item.GetType().GetRuntimeProperty(PropertyName);
            return property?.GetValue(item);
        }
    }

    /// <summary>Turns the XAML text "PropertyName" into a PropertyNameDataPointBinding.</summary>
    public class DataPointBindingTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return new PropertyNameDataPointBinding(value);
        }
    }

    /// <summary>One point of a series: its category (x) and value (y; null when the item has none).</summary>
    public class CategoricalDataPoint
    {
        public CategoricalDataPoint(object category, double? value, object dataItem)
        {
            Category = category;
            Value = value;
            DataItem = dataItem;
        }

        public object Category { get; }

        public double? Value { get; }

        public object DataItem { get; }
    }

    public abstract class ChartSeries : Element
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries), null, propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty DisplayNameProperty =
            BindableProperty.Create(nameof(DisplayName), typeof(string), typeof(ChartSeries), null, propertyChanged: OnSettingChanged);

        private INotifyCollectionChanged observedSource;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>The name the legend shows for this series.</summary>
        public string DisplayName
        {
            get => (string)GetValue(DisplayNameProperty);
            set => SetValue(DisplayNameProperty, value);
        }

        /// <summary>The points read from ItemsSource.</summary>
        public IReadOnlyList<CategoricalDataPoint> DataPoints { get; private set; } = Array.Empty<CategoricalDataPoint>();

        internal event Action Changed;

        protected abstract CategoricalDataPoint CreateDataPoint(object item);

        protected static void OnSettingChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ChartSeries)bindable).Refresh();
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var series = (ChartSeries)bindable;
            if (series.observedSource != null)
            {
                series.observedSource.CollectionChanged -= series.OnSourceChanged;
            }
            series.observedSource = newValue as INotifyCollectionChanged;
            if (series.observedSource != null)
            {
                series.observedSource.CollectionChanged += series.OnSourceChanged;
            }
            series.Refresh();
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            var points = new List<CategoricalDataPoint>();
            if (ItemsSource != null)
            {
                foreach (object item in ItemsSource)
                {
                    points.Add(CreateDataPoint(item));
                }
            }
            DataPoints = points;
            Changed?.Invoke();
        }
    }

    public abstract class CartesianSeries : ChartSeries
    {
    }

    /// <summary>A series whose points have a category and a value.</summary>
    public abstract class CategoricalSeries : CartesianSeries
    {
        public static readonly BindableProperty CategoryBindingProperty =
            BindableProperty.Create(nameof(CategoryBinding), typeof(DataPointBinding), typeof(CategoricalSeries), null, propertyChanged: OnSettingChanged);

        public static readonly BindableProperty ValueBindingProperty =
            BindableProperty.Create(nameof(ValueBinding), typeof(DataPointBinding), typeof(CategoricalSeries), null, propertyChanged: OnSettingChanged);

        /// <summary>
        /// CombineMode has no change callback and is never read in this stub, so Stack and Stack100
        /// series are drawn overlapping. Telerik stacks or clusters them.
        /// </summary>
        public static readonly BindableProperty CombineModeProperty =
            BindableProperty.Create(nameof(CombineMode), typeof(ChartSeriesCombineMode), typeof(CategoricalSeries), ChartSeriesCombineMode.None);

        public DataPointBinding CategoryBinding
        {
            get => (DataPointBinding)GetValue(CategoryBindingProperty);
            set => SetValue(CategoryBindingProperty, value);
        }

        public DataPointBinding ValueBinding
        {
            get => (DataPointBinding)GetValue(ValueBindingProperty);
            set => SetValue(ValueBindingProperty, value);
        }

        public ChartSeriesCombineMode CombineMode
        {
            get => (ChartSeriesCombineMode)GetValue(CombineModeProperty);
            set => SetValue(CombineModeProperty, value);
        }

        protected override CategoricalDataPoint CreateDataPoint(object item)
        {
            object category = CategoryBinding?.GetValue(item);
            object value = ValueBinding?.GetValue(item);
            double? number = value == null ? (double?)null : Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return new CategoricalDataPoint(category, number, item);
        }
    }

    /// <summary>Joins the points of the series with a line of colour Stroke and width StrokeThickness.</summary>
    public class LineSeries : CategoricalSeries
    {
        /// <summary>
        /// A Stroke left at Color.Default gives a default-coloured line in this stub. Telerik takes
        /// the colour of such a series from the chart palette.
        /// </summary>
        public static readonly BindableProperty StrokeProperty =
            BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(LineSeries), Color.Default, propertyChanged: OnSettingChanged);

        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(LineSeries), 2d, propertyChanged: OnSettingChanged);

        public Color Stroke
        {
            get => (Color)GetValue(StrokeProperty);
            set => SetValue(StrokeProperty, value);
        }

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }
    }
}
