/*
 * A navigation page whose code-behind only loads its XAML-defined layout when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationAwarePage : NavigationPage
    {
        public NavigationAwarePage()
        {
            InitializeComponent();
        }
    }
}
