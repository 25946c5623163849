/*
 * Code-behind for a sample entry page: it builds the XAML layout, binds it to the injected view
 * model, and can make a footer template whose height follows a bound FooterGridHeight value.
 */
using Bratero.IndustrialApps.Edata.ViewModels;
using Bratero.IndustrialApps.Library.AppCore.Common;
using Prism.Navigation;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.IndustrialApps.Edata.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SamplesEntryPage : ContentPage
    {
        public SamplesEntryPage(PageNavigationService pageNavigationService, Edata_SelectMultiple_ViewModel viewModel)
        {
            InitializeComponent();
            // XAML bindings created by InitializeComponent resolve against this view model.
            BindingContext = viewModel;
        }

        private DataTemplate CreateFooterTemplate()
        {
            return new DataTemplate(() =>
            {
                var footerGrid = new Grid { VerticalOptions = LayoutOptions.EndAndExpand };
                // A string path binds to whatever binding context the footer inherits, so its
                // height updates when FooterGridHeight changes.
                footerGrid.SetBinding(VisualElement.HeightRequestProperty, "FooterGridHeight");
                return footerGrid;
            });
        }
    }
}
