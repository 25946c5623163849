/*
 * Builds the page from its XAML, hides the navigation bar and stops the timeline list from keeping
 * a selection.
 */
using Bratero.EnvisionApps.ControllerApp.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmActionLogPage : ContentPageBase
    {
        public AlarmActionLogPage()
        {
            // This must run first because it creates lstActionLogTimeLine before the handler is
            // attached.
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            lstActionLogTimeLine.ItemSelected += (sender, e) =>
            {
                // Clearing the selection lets the same row be tapped again, with no lasting
                // highlight.
                lstActionLogTimeLine.SelectedItem = null;
            };
        }
    }
}
