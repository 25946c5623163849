/*
 * Page code-behind that hides the navigation bar, sets the changed-limits list template and, on
 * iOS, rejects limit text with a second decimal point.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmLimitSetPointChangePage : ContentPageBase
    {
        public AlarmLimitSetPointChangePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // Runs after InitializeComponent, which creates lstChangedLimits from the XAML.
            lstChangedLimits.ItemTemplate = CreateChangedLimitTemplate();
        }

        private void PointLimits_TextChanged(object sender, TextChangedEventArgs e)
        {
            // More than two Split parts means two or more dots, e.g. "1.2.3" gives three, so the
            // view model's limit reverts to the previous text.
            if (Device.RuntimePlatform == "iOS" && e.NewTextValue != null && e.NewTextValue.Length > 0 && e.NewTextValue.Split('.').Length > 2)
            {
                (this.BindingContext as AlarmLimitSetPointChangePageViewModel).ChangedSetPointLimit = e.OldTextValue;
            }
        }
    }
}
