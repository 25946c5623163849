/*
 * Code-behind for a XAML-compiled page that adds no logic beyond loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.ControllerApp.Templates;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    using Prism.Mvvm;
    using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsPage : ContentPageBase
    {
        #region Constructors
        public NotificationsPage()
        {
            // Builds the controls declared in the XAML; named elements stay null until this runs,
            // so any added constructor code belongs after it.
            InitializeComponent();
        }
        #endregion
    }
}
