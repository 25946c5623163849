/*
 * Hides the navigation bar and shows a busy indicator over an embedded web view until loading
 * ends; on iOS a timer also hides it, and on Android it reappears whenever navigation starts.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedbackPage : ContentPage
    {
        public FeedbackPage()
        {
            try
            {
                InitializeComponent();
                NavigationPage.SetHasNavigationBar(this, false);

                if (Device.RuntimePlatform == "iOS")
                {
                    // Returning false stops the timer after one tick, so the indicator is hidden
                    // once, five seconds after construction.
                    Device.StartTimer(TimeSpan.FromSeconds(5), () =>
                    {
                        BusyIndicator.IsVisible = false;
                        return false;
                    });
                }
            }
            catch (Exception)
            {

            }
        }

        private void UservoiceWebview_Navigated(object sender, WebNavigatedEventArgs e)
        {
            BusyIndicator.IsVisible = false;
        }

        private void UservoiceWebview_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // Other platforms leave the indicator hidden during later navigations.
            if (Device.RuntimePlatform == "Android")
            {
                BusyIndicator.IsVisible = true;
            }
        }
    }
}
