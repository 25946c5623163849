/*
 * Navigation page whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationAwarePage : NavigationPage
    {       
        public NavigationAwarePage() : base()
        {
            InitializeComponent();
        }
    }
}
