// Stand-in for Telerik UI for Xamarin: the axes and grid of RadCartesianChart in Telerik.XamarinForms.Chart
// (assembly Telerik.XamarinForms.Chart): NumericalAxis, CategoricalAxis, DateTimeContinuousAxis,
// CartesianChartGrid and their enums. An axis holds its settings; a NumericalAxis range that is not set
// (NaN) is taken from the data.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public enum AxisLabelFitMode
    {
        None,
        MultiLine,
        Rotate
    }

    public enum AxisPlotMode
    {
        BetweenTicks,
        OnTicks,
        OnTicksPadded
    }

    public enum TimeInterval
    {
        Year,
        Quarter,
        Month,
        Week,
        Day,
        Hour,
        Minute,
        Second,
        Millisecond
    }

    public enum GridLineVisibility
    {
        None,
        X,
        Y,
        XY
    }

    /// <summary>
    /// This stub's axes draw nothing: no axis line, ticks or labels appear. The label, line, tick,
    /// LabelFormat and LabelFitMode settings only trigger a redraw through Changed. Telerik renders
    /// the axis with these settings.
    /// </summary>
    public abstract class Axis : Element
    {
        public static readonly BindableProperty LabelTextColorProperty =
            BindableProperty.Create(nameof(LabelTextColor), typeof(Color), typeof(Axis), Color.Default, propertyChanged: OnChanged);

        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(Axis), Color.Default, propertyChanged: OnChanged);

        public static readonly BindableProperty MajorTickBackgroundColorProperty =
            BindableProperty.Create(nameof(MajorTickBackgroundColor), typeof(Color), typeof(Axis), Color.Default, propertyChanged: OnChanged);

        public static readonly BindableProperty MajorTickThicknessProperty =
            BindableProperty.Create(nameof(MajorTickThickness), typeof(double), typeof(Axis), 1d, propertyChanged: OnChanged);

        public static readonly BindableProperty ShowLabelsProperty =
            BindableProperty.Create(nameof(ShowLabels), typeof(bool), typeof(Axis), true, propertyChanged: OnChanged);

        public static readonly BindableProperty LabelFormatProperty =
            BindableProperty.Create(nameof(LabelFormat), typeof(string), typeof(Axis), null, propertyChanged: OnChanged);

        public static readonly BindableProperty LabelFitModeProperty =
            BindableProperty.Create(nameof(LabelFitMode), typeof(AxisLabelFitMode), typeof(Axis), AxisLabelFitMode.None, propertyChanged: OnChanged);

        public Color LabelTextColor
        {
            get => (Color)GetValue(LabelTextColorProperty);
            set => SetValue(LabelTextColorProperty, value);
        }

        public Color LineColor
        {
            get => (Color)GetValue(LineColorProperty);
            set => SetValue(LineColorProperty, value);
        }

        public Color MajorTickBackgroundColor
        {
            get => (Color)GetValue(MajorTickBackgroundColorProperty);
            set => SetValue(MajorTickBackgroundColorProperty, value);
        }

        public double MajorTickThickness
        {
            get => (double)GetValue(MajorTickThicknessProperty);
            set => SetValue(MajorTickThicknessProperty, value);
        }

        public bool ShowLabels
        {
            get => (bool)GetValue(ShowLabelsProperty);
            set => SetValue(ShowLabelsProperty, value);
        }

        /// <summary>The .NET format string of the axis labels ("dd MMM", "0.0").</summary>
        public string LabelFormat
        {
            get => (string)GetValue(LabelFormatProperty);
            set => SetValue(LabelFormatProperty, value);
        }

        public AxisLabelFitMode LabelFitMode
        {
            get => (AxisLabelFitMode)GetValue(LabelFitModeProperty);
            set => SetValue(LabelFitModeProperty, value);
        }

        internal System.Action Changed;

        protected static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((Axis)bindable).Changed?.Invoke();
        }
    }

    public abstract class CartesianAxis : Axis
    {
    }

    public class NumericalAxis : CartesianAxis
    {
        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double), typeof(NumericalAxis), double.NaN, propertyChanged: OnChanged);

        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(double), typeof(NumericalAxis), double.NaN, propertyChanged: OnChanged);

        /// <summary>The lowest value shown; NaN takes the lowest value of the data.</summary>
        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        /// <summary>The highest value shown; NaN takes the highest value of the data.</summary>
        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }
    }

    /// <summary>An axis of distinct categories, placed in the order of the data.</summary>
    public class CategoricalAxis : CartesianAxis
    {
        /// <summary>
        /// GapLength and PlotMode are stored but never read when drawing in this stub. Telerik uses
        /// them to space and place the categories along the axis.
        /// </summary>
        public static readonly BindableProperty GapLengthProperty =
            BindableProperty.Create(nameof(GapLength), typeof(double), typeof(CategoricalAxis), 0.3d, propertyChanged: OnChanged);

        public static readonly BindableProperty PlotModeProperty =
            BindableProperty.Create(nameof(PlotMode), typeof(AxisPlotMode), typeof(CategoricalAxis), AxisPlotMode.BetweenTicks, propertyChanged: OnChanged);

        public double GapLength
        {
            get => (double)GetValue(GapLengthProperty);
            set => SetValue(GapLengthProperty, value);
        }

        public AxisPlotMode PlotMode
        {
            get => (AxisPlotMode)GetValue(PlotModeProperty);
            set => SetValue(PlotModeProperty, value);
        }
    }

    /// <summary>A time axis: categories are DateTime values placed in proportion to time, ticks every MajorStep MajorStepUnit.</summary>
    public class DateTimeContinuousAxis : CategoricalAxis
    {
        /// <summary>
        /// MajorStep and MajorStepUnit are never read in this stub, which draws no ticks. In
        /// Telerik they set the interval between the axis ticks.
        /// </summary>
        public static readonly BindableProperty MajorStepProperty =
            BindableProperty.Create(nameof(MajorStep), typeof(double), typeof(DateTimeContinuousAxis), 0d, propertyChanged: OnChanged);

        public static readonly BindableProperty MajorStepUnitProperty =
            BindableProperty.Create(nameof(MajorStepUnit), typeof(TimeInterval), typeof(DateTimeContinuousAxis), TimeInterval.Day, propertyChanged: OnChanged);

        public double MajorStep
        {
            get => (double)GetValue(MajorStepProperty);
            set => SetValue(MajorStepProperty, value);
        }

        public TimeInterval MajorStepUnit
        {
            get => (TimeInterval)GetValue(MajorStepUnitProperty);
            set => SetValue(MajorStepUnitProperty, value);
        }
    }

    /// <summary>The major grid lines drawn behind the series.</summary>
    public class CartesianChartGrid : Element
    {
        /// <summary>
        /// In this stub the grid settings have no change callback, and the chart never draws grid
        /// lines. Telerik draws the major lines that MajorLinesVisibility selects, in
        /// MajorLineColor and MajorLineThickness.
        /// </summary>
        public static readonly BindableProperty MajorLinesVisibilityProperty =
            BindableProperty.Create(nameof(MajorLinesVisibility), typeof(GridLineVisibility), typeof(CartesianChartGrid), GridLineVisibility.None);

        public static readonly BindableProperty MajorLineColorProperty =
            BindableProperty.Create(nameof(MajorLineColor), typeof(Color), typeof(CartesianChartGrid), Color.Default);

        public static readonly BindableProperty MajorLineThicknessProperty =
            BindableProperty.Create(nameof(MajorLineThickness), typeof(double), typeof(CartesianChartGrid), 1d);

        public GridLineVisibility MajorLinesVisibility
        {
            get => (GridLineVisibility)GetValue(MajorLinesVisibilityProperty);
            set => SetValue(MajorLinesVisibilityProperty, value);
        }

        public Color MajorLineColor
        {
            get => (Color)GetValue(MajorLineColorProperty);
            set => SetValue(MajorLineColorProperty, value);
        }

        public double MajorLineThickness
        {
            get => (double)GetValue(MajorLineThicknessProperty);
            set => SetValue(MajorLineThicknessProperty, value);
        }
    }
}
