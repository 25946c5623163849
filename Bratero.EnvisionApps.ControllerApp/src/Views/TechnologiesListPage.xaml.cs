/*
 * Builds the technologies page from XAML, hides the navigation bar, and hides the recommendation
 * bar when the app-wide flag is off.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TechnologiesListPage : ContentPageBase
    {
        public TechnologiesListPage()
        {
            InitializeComponent();            

            NavigationPage.SetHasNavigationBar(this, false);

            // Inside this branch the assigned flag is always false; when it is true, the
            // visibility set in XAML stays.
            if (!App.IsAddRecommendationVisible)
                grdRecommendationBar.IsVisible = App.IsAddRecommendationVisible;
        }
    }
}
