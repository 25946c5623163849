/*
 * Shows an alarm chart page whose vertical axis is rebuilt each time its view model raises
 * UpdateChartMinMaxValue, using the alarm's minimum and maximum plot values. The view model comes
 * from the BindingContext set up in XAML. While the page is on screen it sends MessagingCenter
 * messages that ask subscribers to allow landscape, then portrait again when it leaves.
 */
namespace Bratero.EnvisionApps.ControllerApp.Views
{
	#region Using Directive
	using System;
    using Bratero.EnvisionApps.ControllerApp.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    #endregion Using Directive

    /// <summary>
    /// This class defines alarm Details Graph Page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmDetailsGraphPage : ContentPageBase
    {
        #region Member Declarations

        /// <summary>
        /// member alarmDetailsGraphPageBindingContext
        /// This variable is declared for alarm Details Graph Page ViewModel
        /// </summary>
        private AlarmDetailsGraphPageViewModel alarmDetailsGraphPageBindingContext;
        #endregion Member Declarations

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public AlarmDetailsGraphPage()
        {
            //This is call to intialize the component(s) declared in XAML AlarmDetailsGraphPage
            this.InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // InitializeComponent must run first because it sets BindingContext; the subscription
            // below needs this cast to give an AlarmDetailsGraphPageViewModel.
            alarmDetailsGraphPageBindingContext = BindingContext as AlarmDetailsGraphPageViewModel;
            // The page keeps this subscription for its lifetime, so every raise of the event
            // redraws the axis.
            alarmDetailsGraphPageBindingContext.UpdateChartMinMaxValue += AlarmDetailsGraphPage_UpdateChartMinMaxValue;
        }

        private void AlarmDetailsGraphPage_UpdateChartMinMaxValue(object sender, EventArgs e)
        {
            // The axis is a UI property, so the change is queued on the main thread whatever
            // thread raised the event.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (alarmDetailsGraphPageBindingContext != null)
                {
                    // Clearing first means the chart is left with no vertical axis when the
                    // no-data state is showing.
                    alarmGraph.VerticalAxis = null;
                    if (!alarmDetailsGraphPageBindingContext.IsNoDataVisible)
                    {
                        // Equal limits give a zero-width range, so that case gets a plain
                        // NumericalAxis with no limits set.
                        if (alarmDetailsGraphPageBindingContext.AlarmData.AlarmMinPlotValue != alarmDetailsGraphPageBindingContext.AlarmData.AlarmMaxPlotValue)
                        {
                            // Normal order: the minimum is below the maximum, so the values map
                            // straight onto the axis.
                            if (alarmDetailsGraphPageBindingContext.AlarmData.AlarmMinPlotValue < alarmDetailsGraphPageBindingContext.AlarmData.AlarmMaxPlotValue)
                            {
                                alarmGraph.VerticalAxis = new Telerik.XamarinForms.Chart.NumericalAxis
                                {
                                    Minimum = alarmDetailsGraphPageBindingContext.AlarmData.AlarmMinPlotValue,
                                    Maximum = alarmDetailsGraphPageBindingContext.AlarmData.AlarmMaxPlotValue,                               
                                    LabelTextColor = Color.White,
                                    LineColor = Color.FromHex("#A9A9A9"),
                                    MajorTickBackgroundColor = Color.FromHex("#A9A9A9"),
                                };
                            }
                            else
                            {
                                // Reversed limits are swapped, so a minimum of 80 and a maximum of
                                // 20 give an axis from 20 to 80.
                                alarmGraph.VerticalAxis = new Telerik.XamarinForms.Chart.NumericalAxis
                                {
                                    Minimum = alarmDetailsGraphPageBindingContext.AlarmData.AlarmMaxPlotValue, 
                                    Maximum = alarmDetailsGraphPageBindingContext.AlarmData.AlarmMinPlotValue,
                                    LabelTextColor = Color.White,
                                    LineColor = Color.FromHex("#A9A9A9"),
                                    MajorTickBackgroundColor = Color.FromHex("#A9A9A9"),
                                };
                            }
                        }
                        else
                        {
                            alarmGraph.VerticalAxis = new Telerik.XamarinForms.Chart.NumericalAxis();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// On Appearing
        /// </summary>
        protected override void OnAppearing()
        {
            // The message is sent before base.OnAppearing, so subscribers allow landscape as the
            // page appears.
            MessagingCenter.Send(this, "allowLandScapeMode");
            base.OnAppearing();
        }

        /// <summary>
        /// On Disappearing
        /// </summary>
        protected override void OnDisappearing()
        {
            // Asks subscribers to return to portrait, then sends AlarmGraphToolTip, before the
            // base handler runs.
            MessagingCenter.Send(this, "allowPortraitMode");
            MessagingCenter.Send(this, "AlarmGraphToolTip");
            base.OnDisappearing();
        }
        #endregion Public Methods
    }
}
