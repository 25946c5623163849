/*
 * Code-behind for a page whose two navigation handlers show a busy indicator when web navigation
 * starts, hide it when navigation finishes, and whose back-button override keeps the page open.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views {
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class UserVoicePage : ContentPageBase {
        public UserVoicePage() {
            InitializeComponent();
        }
        
        private void UservoiceWebview_Navigated(object sender, WebNavigatedEventArgs e) {
            BusyIndicator.IsVisible = false;
        }
        
        private void UservoiceWebview_Navigating(object sender, WebNavigatingEventArgs e) {
            BusyIndicator.IsVisible = true;
        }
        
        /// <summary>
        /// Returning true marks the hardware back press as handled, so the page is not popped by
        /// the back button.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            return true;
        }
    }
}
