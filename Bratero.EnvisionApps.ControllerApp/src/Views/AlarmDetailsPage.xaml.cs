/*
 * Code-behind for an alarm details page: it hides the navigation bar, sends an "AlarmGraphToolTip"
 * message when the web view scrolls on Android, and rebuilds the chart's vertical axis from the
 * view model's plot range. The view model is read once from the binding context in the
 * constructor. The axis handler is attached to its UpdateChartMinMaxValue event when the page
 * appears and detached when it disappears, so range updates only reach the page while it is shown.
 * The same message is also sent on every platform when the page disappears.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;

using Telerik.XamarinForms.Chart;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// Class of AlarmDetailsPage.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmDetailsPage : ContentPageBase
    {
        /// <summary>
        /// AlarmDetailsBindingContext variable declaration.
        /// </summary>
        private AlarmDetailsPageViewModel alarmDetailsBindingContext;

        #region "Constructor"
        /// <summary>
        /// This is Constructor of the user defined class name AlarmDetailsPage
        /// </summary>
#pragma warning disable S1541 // Methods and properties should not be too complex.
        public AlarmDetailsPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            scrollWebView.Scrolled += ScrollWebView_Scrolled;
            // The "as" cast gives null when the binding context is missing or of another type,
            // which is why the appearing, disappearing and axis code check the field for null.
            alarmDetailsBindingContext = BindingContext as AlarmDetailsPageViewModel;
        }
#pragma warning restore S1541 // Methods and properties should not be too complex.

        /// <summary>
        /// ScrollWebView_Scrolled method.
        /// </summary>
        /// <param name="sender">Object of the control which trigers the event</param>
        /// <param name="e">Event arguments</param>
        private void ScrollWebView_Scrolled(object sender, ScrolledEventArgs e)
        {
            // On other platforms scrolling sends nothing, so subscribers only hear about scrolls
            // on Android.
            if (Device.RuntimePlatform == Device.Android)
            {
                // The page itself is the sender, so a subscriber must register with
                // AlarmDetailsPage as its sender type to receive this message.
                MessagingCenter.Send(this, "AlarmGraphToolTip");
            }
        }

        #endregion "Constructor"

        #region "Page OnAppearing And OnDisappearing Event region"

        /// <summary>
        /// AlarmDetailsPage_UpdateChartMinMaxValue method.
        /// This method will overcome the overlapping of the alarm point in the graph.
        /// </summary>
        /// <param name="sender">Object of the control which trigers the event</param>
        /// <param name="e">Event arguments</param>
        private void AlarmDetailsPage_UpdateChartMinMaxValue(object sender, System.EventArgs e)
        {
            // This outer try only covers queuing the work; the lambda runs later on the main
            // thread, so its exceptions reach the inner catch instead.
            try
            {
                //// For chart axis issue
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                    if (alarmDetailsBindingContext != null)
                    {
                        // Clearing the axis first stops the chart from keeping the old range;
                        // every branch below then assigns a fresh axis.
                        myChart.VerticalAxis = null;

                        // With no data, a plain axis with no explicit bounds or colours is used.
                        if (!alarmDetailsBindingContext.IsNoDataVisible)
                        {
                            // Equal values, such as a minimum and maximum of 5, would give a
                            // zero-height range, so that case also falls back to a plain axis.
                            if (alarmDetailsBindingContext.AlarmData.AlarmMinPlotValue !=
                                   alarmDetailsBindingContext.AlarmData.AlarmMaxPlotValue)
                            {
                                // When the values are in order, for example min 20 and max 80, the
                                // axis spans 20 to 80 with white labels and grey lines.
                                if (alarmDetailsBindingContext.AlarmData.AlarmMinPlotValue <
                                   alarmDetailsBindingContext.AlarmData.AlarmMaxPlotValue)
                                {
                                    myChart.VerticalAxis = new NumericalAxis
                                    {
                                        Minimum = alarmDetailsBindingContext.AlarmData.AlarmMinPlotValue,
                                        Maximum =
                                   alarmDetailsBindingContext.AlarmData.AlarmMaxPlotValue,
                                        LabelTextColor = Xamarin.Forms.Color.White,
                                        LineColor = Xamarin.Forms.Color.FromHex("#A9A9A9"),
                                        MajorTickBackgroundColor = Xamarin.Forms.Color.FromHex("#A9A9A9")
                                    };
                                }
                                else
                                {
                                    // Reversed values are swapped, so min 80 and max 20 still give
                                    // an axis from 20 to 80 with the same styling.
                                    myChart.VerticalAxis = new NumericalAxis
                                    {
                                        Minimum = alarmDetailsBindingContext.AlarmData.AlarmMaxPlotValue,
                                        Maximum =
                                    alarmDetailsBindingContext.AlarmData.AlarmMinPlotValue,
                                        LabelTextColor = Xamarin.Forms.Color.White,
                                        LineColor = Xamarin.Forms.Color.FromHex("#A9A9A9"),
                                        MajorTickBackgroundColor = Xamarin.Forms.Color.FromHex("#A9A9A9")
                                    };
                                }
                            }
                            else
                            {
                                myChart.VerticalAxis = new NumericalAxis();
                            }
                        }
                        else
                        {
                            myChart.VerticalAxis = new NumericalAxis();
                        }
                    }
                    }
                    catch (System.Exception ex)
                    {
                        // The error is reported with a context message, and the same text is shown
                        // to the user as a toast.
                        App.ReportExceptionToAppCenter(ex, null, "An error/issue in showing the graph and values.");
                        alarmDetailsBindingContext.ShowToastMessage("An error/issue in showing the graph and values.");
                    }
                });
            }
            catch (System.Exception ex)
            {
                App.ReportExceptionToAppCenter(ex, null, "An error/issue in showing the graph and values.");
                alarmDetailsBindingContext.ShowToastMessage("An error/issue in showing the graph and values.");
            }
        }

        /// <summary>
        /// This event is responsible on screen OnDisappearing
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // This sends the same message as a scroll, but on every platform, each time the page
            // is left.
            MessagingCenter.Send(this, "AlarmGraphToolTip");
            if (alarmDetailsBindingContext != null)
            {
                // Detaching here pairs with the attach in OnAppearing, so the view model stops
                // calling back into a page that is no longer shown.
                alarmDetailsBindingContext.UpdateChartMinMaxValue -= AlarmDetailsPage_UpdateChartMinMaxValue;
            }
        }

        /// <summary>
        /// This event is responsible on screen OnAppearing
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (alarmDetailsBindingContext != null)
            {
                // The handler is attached on each appearance; the matching detach in
                // OnDisappearing keeps repeated visits from stacking duplicate handlers.
                alarmDetailsBindingContext.UpdateChartMinMaxValue += AlarmDetailsPage_UpdateChartMinMaxValue;
            }
        }
        #endregion
    }
}
