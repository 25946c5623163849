/*
 * Sets up a page whose whole layout comes from its XAML, which the constructor loads.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PendingActionsPage : ContentPage
    {
        public PendingActionsPage()
        {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }
    }
}
