/*
 * Code-behind for a content view laid out in XAML, with no logic beyond building that markup.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.Model;
using Bratero.EnvisionApps.ControllerApp.Views.ControllerPopups;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Prism.Unity;
using Bratero.CybeDor.Azure.Core.Library.Properties;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimerTemplate : ContentView
    {
        public TimerTemplate()
        {
            // Creates the elements declared in XAML; without this call the view stays empty.
            InitializeComponent();

        }
    }
}
