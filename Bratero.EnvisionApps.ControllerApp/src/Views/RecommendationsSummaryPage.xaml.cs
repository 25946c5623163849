/*
 * Builds a page from compiled XAML and hides the navigation bar when the page is shown.
 */
using Bratero.EnvisionApps.Library.AppCore;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendationsSummaryPage : ContentPageBase
    {
        public RecommendationsSummaryPage()
        {
            InitializeComponent();

            // Only a NavigationPage hosting this page reads this setting, so it has no visible
            // effect elsewhere.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
