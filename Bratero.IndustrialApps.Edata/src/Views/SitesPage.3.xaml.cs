using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// Page for Sites Menu.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SitesPage : ContentPage   {
    }
}
