/*
 * Builds a page from its compiled XAML markup, then titles it with the value of Settings.Chat.
 */
using Acr.UserDialogs;
using Bratero.EnvisionApps.ControllerApp.CustomElements;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Interface;
using Bratero.EnvisionApps.ControllerApp.Service;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Bratero.EnvisionPlatform.Library.Entity;
using Prism.Common;
using Telerik.XamarinForms.ConversationalUI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsChatPage : ContentPageBase
    {
        public AlarmsChatPage()
        {
            // Loads the XAML-defined elements, so it must run before any code that touches them.
            InitializeComponent();
            // Setting the title after the XAML loads means this value replaces any title the
            // markup assigns.
            this.Title = Settings.Chat;
        }
    }
}
