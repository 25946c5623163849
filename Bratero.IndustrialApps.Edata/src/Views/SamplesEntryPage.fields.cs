using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// The names SamplesEntryPage.ContextPointTemplate uses for the page's list (SamplesEntry in the XAML) and its
    /// view model (the page's autowired BindingContext).
    /// </summary>
    public partial class SamplesEntryPage : ContentPage
    {
        private ListView listView => SamplesEntry;
        private object viewModel => BindingContext;
    }
}
