using System;
using Bratero.IndustrialApps.Edata.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SitesPage : ContentPage
    {
        public SitesPage()
        {
            try
            {
                InitializeComponent();
                NavigationPage.SetHasNavigationBar(this, false);
            }
            catch (Exception)
            {

            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribers receive this only if they subscribe with ContentPage as the sender type
            // and the same message string.
            MessagingCenter.Send<ContentPage>(this, "OnPageAppearing");
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the hardware back button never
            // leaves this page.
            return true;
        }

        //Here we are sending args outside the control to reset the view cell back to regular state when the user tapped on the page.
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            lstSites.EndItemSwipe(false);
        }
    }
}
