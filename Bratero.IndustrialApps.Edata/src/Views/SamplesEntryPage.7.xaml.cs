/*
 * Code-behind for a XAML page, compiled at build time; the constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SamplesEntryPage : ContentPage {
        public SamplesEntryPage()  {
			// Creates the controls declared in the XAML; named fields stay null until this call.
			InitializeComponent();
	    }
    }
}
