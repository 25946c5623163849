/*
 * Xamarin.Forms view whose XAML layout is compiled at build time.
 */
namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class PopupPage : Xamarin.Forms.ContentView
    {
        public PopupPage()
        {
            // Builds the children declared in the XAML.
            InitializeComponent();
        }
    }
}
