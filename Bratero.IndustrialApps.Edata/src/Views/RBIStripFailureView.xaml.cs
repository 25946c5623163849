using Bratero.IndustrialApps.Edata.ViewModel.PageViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    /// <summary>
    /// This class represents RBI failure strip QR/BardCode strip message
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RBIStripFailureView : ContentView
    {
        RapidBioPageViewModel mBindingContextVM;

        /// <summary>
        /// Constructor
        /// </summary>
        public RBIStripFailureView()
        {
            InitializeComponent();
            // The as-cast gives null until a RapidBioPageViewModel context is set. The XAML
            // bindings resolve against whatever context the view inherits later.
            mBindingContextVM = this.BindingContext as RapidBioPageViewModel;
        }
    }
}
