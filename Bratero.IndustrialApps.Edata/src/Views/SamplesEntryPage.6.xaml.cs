using Bratero.IndustrialApps.Library.AppCore.Helper.EdataHelper;
using Bratero.IndustrialApps.Library.AppCore.Modals;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SamplesEntryPage : ContentPage
    {
    }
}
