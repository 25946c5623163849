/*
 * Loads a compiled XAML content view and keeps a typed reference to its binding context.
 */
using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RBICalculationFailureView : ContentView
    {
        RapidBioPageViewModel mBindingContextVM;
        public RBICalculationFailureView()
        {
            InitializeComponent();
            // The as cast yields null if no context is set yet or it has another type, and the
            // field is captured only once, at construction.
            mBindingContextVM = (this.BindingContext as RapidBioPageViewModel);
        }
    }
}
