/*
 * Code-behind for a compiled XAML page whose constructor just loads its markup.
 */
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SaveConfigurationRetryPage : ContentPageBase
    {
        public SaveConfigurationRetryPage()
        {
            // Builds the controls declared in XAML; elements named there stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
