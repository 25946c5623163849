/*
 * Builds the snooze alarm page from compiled XAML, hides its navigation bar, and moves keyboard
 * focus to the hours entry when the focus handler runs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SnoozeAlarmPage : ContentPageBase
    {
        #region Constructor
        public SnoozeAlarmPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        private void EntryFocus(object sender, System.EventArgs e)
        {
            // This field is assigned by InitializeComponent.
            entryDurationInHours.Focus();
        }
        #endregion
    }
}
