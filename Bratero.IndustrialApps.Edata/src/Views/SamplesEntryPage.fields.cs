using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The names SamplesEntryPage.13 uses for the page's list (SamplesEntry in the XAML) and its
    /// view model (the page's autowired BindingContext).
    /// </summary>
    public partial class SamplesEntryPage : ContentPage
    {
        private ListView listView => SamplesEntry;
        private object viewModel => BindingContext;
    }
}
