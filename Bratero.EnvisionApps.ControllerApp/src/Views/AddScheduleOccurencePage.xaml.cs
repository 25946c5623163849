/*
 * Page code-behind that hides the navigation bar and, on every text change of a wired entry, has
 * its view model recompute the control loop end time.
 */
using Plugin.InputKit.Shared.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.ViewModels;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddScheduleOccurencePage : ContentPageBase
    {
        public AddScheduleOccurencePage()
        {
            InitializeComponent();
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// BindingContext must be an AddScheduleOccurencePageViewModel, or the cast throws.
        /// </summary>
        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((AddScheduleOccurencePageViewModel)this.BindingContext).CalculateSpecificControlLoopEndTime();
        }
    }
}
