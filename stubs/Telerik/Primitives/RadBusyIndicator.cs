// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.Primitives.RadBusyIndicator and AnimationType
// (assembly Telerik.XamarinForms.Primitives). While IsBusy it shows a running activity indicator in the
// animation colour and size with BusyContent below it; otherwise it shows Content.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    /// <summary>The look of the busy animation; every value is drawn as a running activity indicator here.</summary>
    public enum AnimationType
    {
        Animation1,
        Animation2,
        Animation3,
        Animation4,
        Animation5,
        Animation6,
        Animation7,
        Animation8,
        Animation9,
        Animation10
    }

    [ContentProperty(nameof(Content))]
    public class RadBusyIndicator : Grid
    {
        public static readonly BindableProperty IsBusyProperty =
            BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), false, propertyChanged: OnStateChanged);

        public static readonly BindableProperty AnimationTypeProperty =
            BindableProperty.Create(nameof(AnimationType), typeof(AnimationType), typeof(RadBusyIndicator), AnimationType.Animation1);

        public static readonly BindableProperty AnimationContentColorProperty =
            BindableProperty.Create(nameof(AnimationContentColor), typeof(Color), typeof(RadBusyIndicator), Color.Default, propertyChanged: OnStateChanged);

        public static readonly BindableProperty AnimationContentWidthRequestProperty =
            BindableProperty.Create(nameof(AnimationContentWidthRequest), typeof(double), typeof(RadBusyIndicator), -1d, propertyChanged: OnStateChanged);

        public static readonly BindableProperty AnimationContentHeightRequestProperty =
            BindableProperty.Create(nameof(AnimationContentHeightRequest), typeof(double), typeof(RadBusyIndicator), -1d, propertyChanged: OnStateChanged);

        public static readonly BindableProperty BusyContentProperty =
            BindableProperty.Create(nameof(BusyContent), typeof(View), typeof(RadBusyIndicator), null, propertyChanged: OnBusyContentChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(RadBusyIndicator), null, propertyChanged: OnContentChanged);

        private readonly ContentView contentHost = new ContentView();
        private readonly StackLayout busyHost = new StackLayout { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        private readonly ActivityIndicator animation = new ActivityIndicator { HorizontalOptions = LayoutOptions.Center };
        private readonly ContentView busyContentHost = new ContentView();

        public RadBusyIndicator()
        {
            busyHost.Children.Add(animation);
            busyHost.Children.Add(busyContentHost);
            Children.Add(contentHost);
            Children.Add(busyHost);
            UpdateState();
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public AnimationType AnimationType
        {
            get => (AnimationType)GetValue(AnimationTypeProperty);
            set => SetValue(AnimationTypeProperty, value);
        }

        public Color AnimationContentColor
        {
            get => (Color)GetValue(AnimationContentColorProperty);
            set => SetValue(AnimationContentColorProperty, value);
        }

        public double AnimationContentWidthRequest
        {
            get => (double)GetValue(AnimationContentWidthRequestProperty);
            set => SetValue(AnimationContentWidthRequestProperty, value);
        }

        public double AnimationContentHeightRequest
        {
            get => (double)GetValue(AnimationContentHeightRequestProperty);
            set => SetValue(AnimationContentHeightRequestProperty, value);
        }

        /// <summary>Shown under the animation while busy.</summary>
        public View BusyContent
        {
            get => (View)GetValue(BusyContentProperty);
            set => SetValue(BusyContentProperty, value);
        }

        /// <summary>Shown while not busy.</summary>
        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        private static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadBusyIndicator)bindable).UpdateState();
        }

        private static void OnBusyContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadBusyIndicator)bindable).busyContentHost.Content = (View)newValue;
        }

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadBusyIndicator)bindable).contentHost.Content = (View)newValue;
        }

        private void UpdateState()
        {
            bool busy = IsBusy;
            animation.IsRunning = busy;
            animation.Color = AnimationContentColor;
            animation.WidthRequest = AnimationContentWidthRequest;
            animation.HeightRequest = AnimationContentHeightRequest;
            busyHost.IsVisible = busy;
            contentHost.IsVisible = !busy;
        }
    }
}
