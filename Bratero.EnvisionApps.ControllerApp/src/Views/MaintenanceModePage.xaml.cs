/*
 * Sets up a XAML-built page without a navigation bar and forwards focus from an event to its end
 * date picker.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MaintenanceModePage : ContentPageBase
    {
        public MaintenanceModePage()
        {
            // This must run first, because it creates the XAML elements, including endDatePicker.
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        private void DatePickerFocus(object sender, EventArgs e)
        {
            endDatePicker.Focus();
        }
    }
}
