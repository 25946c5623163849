using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.Helpers;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{   
    /// <summary>
    /// Implement Logics related to Custom Dialog CustomDialogPopUpPage.xaml file.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomDialogPopUpPage : Xamarin.Forms.ContentView   
    {
        /// <summary>
        /// Constructor to initialize the components on loading the View.
        /// </summary>
        public CustomDialogPopUpPage()
        {
            // Loads the XAML tree; no BindingContext is set here, so the dialog bindings resolve
            // against the host's context.
            InitializeComponent();
        }
    }
}
