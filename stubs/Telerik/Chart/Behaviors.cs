// Stand-in for Telerik UI for Xamarin: the chart behaviors of Telerik.XamarinForms.Chart (assembly
// Telerik.XamarinForms.Chart): selection, pan and zoom, tooltip and track ball settings a chart holds.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public enum ChartSelectionMode
    {
        None,
        Single,
        Multiple
    }

    public enum ChartPanZoomMode
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    public enum TooltipTriggerMode
    {
        Tap,
        Hold
    }

    /// <summary>
    /// Behaviors in this stub only hold their settings. The stub chart handles no selection,
    /// panning, zooming, tooltips or track ball, all of which Telerik provides through these
    /// classes.
    /// </summary>
    public abstract class ChartBehavior : Element
    {
    }

    public class ChartSelectionBehavior : ChartBehavior
    {
        public static readonly BindableProperty DataPointSelectionModeProperty =
            BindableProperty.Create(nameof(DataPointSelectionMode), typeof(ChartSelectionMode), typeof(ChartSelectionBehavior), ChartSelectionMode.Single);

        public static readonly BindableProperty SeriesSelectionModeProperty =
            BindableProperty.Create(nameof(SeriesSelectionMode), typeof(ChartSelectionMode), typeof(ChartSelectionBehavior), ChartSelectionMode.None);

        public ChartSelectionMode DataPointSelectionMode
        {
            get => (ChartSelectionMode)GetValue(DataPointSelectionModeProperty);
            set => SetValue(DataPointSelectionModeProperty, value);
        }

        public ChartSelectionMode SeriesSelectionMode
        {
            get => (ChartSelectionMode)GetValue(SeriesSelectionModeProperty);
            set => SetValue(SeriesSelectionModeProperty, value);
        }
    }

    public class ChartPanAndZoomBehavior : ChartBehavior
    {
        public static readonly BindableProperty ZoomModeProperty =
            BindableProperty.Create(nameof(ZoomMode), typeof(ChartPanZoomMode), typeof(ChartPanAndZoomBehavior), ChartPanZoomMode.Both);

        public static readonly BindableProperty PanModeProperty =
            BindableProperty.Create(nameof(PanMode), typeof(ChartPanZoomMode), typeof(ChartPanAndZoomBehavior), ChartPanZoomMode.Both);

        public static readonly BindableProperty HandleDoubleTapProperty =
            BindableProperty.Create(nameof(HandleDoubleTap), typeof(bool), typeof(ChartPanAndZoomBehavior), false);

        public ChartPanZoomMode ZoomMode
        {
            get => (ChartPanZoomMode)GetValue(ZoomModeProperty);
            set => SetValue(ZoomModeProperty, value);
        }

        public ChartPanZoomMode PanMode
        {
            get => (ChartPanZoomMode)GetValue(PanModeProperty);
            set => SetValue(PanModeProperty, value);
        }

        public bool HandleDoubleTap
        {
            get => (bool)GetValue(HandleDoubleTapProperty);
            set => SetValue(HandleDoubleTapProperty, value);
        }
    }

    public class ChartTooltipBehavior : ChartBehavior
    {
        public static readonly BindableProperty TriggerModeProperty =
            BindableProperty.Create(nameof(TriggerMode), typeof(TooltipTriggerMode), typeof(ChartTooltipBehavior), TooltipTriggerMode.Tap);

        public TooltipTriggerMode TriggerMode
        {
            get => (TooltipTriggerMode)GetValue(TriggerModeProperty);
            set => SetValue(TriggerModeProperty, value);
        }
    }

    public class ChartTrackBallBehavior : ChartBehavior
    {
        public static readonly BindableProperty ShowIntersectionPointsProperty =
            BindableProperty.Create(nameof(ShowIntersectionPoints), typeof(bool), typeof(ChartTrackBallBehavior), false);

        public static readonly BindableProperty ShowTrackInfoProperty =
            BindableProperty.Create(nameof(ShowTrackInfo), typeof(bool), typeof(ChartTrackBallBehavior), true);

        public bool ShowIntersectionPoints
        {
            get => (bool)GetValue(ShowIntersectionPointsProperty);
            set => SetValue(ShowIntersectionPointsProperty, value);
        }

        public bool ShowTrackInfo
        {
            get => (bool)GetValue(ShowTrackInfoProperty);
            set => SetValue(ShowTrackInfoProperty, value);
        }
    }
}
