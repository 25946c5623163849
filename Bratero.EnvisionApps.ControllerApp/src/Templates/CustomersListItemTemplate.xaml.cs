/*
 * Code-behind for a Telerik list view template cell whose layout comes from its XAML, compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomersListItemTemplate : Telerik.XamarinForms.DataControls.ListView.ListViewTemplateCell
    {
        public CustomersListItemTemplate()
        {
            // Builds the XAML-declared child elements, which do not exist until this call runs.
            InitializeComponent();
        }
    }
}
