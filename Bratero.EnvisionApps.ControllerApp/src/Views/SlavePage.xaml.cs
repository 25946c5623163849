/*
 * Builds the row template for the slave details list, so that each row gets the list's own
 * BindingContext as well as its per-item data.
 */
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.Templates;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    public partial class SlavePage : ContentPageBase
    {
        DataTemplate CreateSlaveItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemTemplate = new SlaveItemTemplate();
                // The explicit source makes the binding read the list's context rather than the
                // row's item context.
                itemTemplate.SetBinding(SlaveItemTemplate.ParentContextSlaveItemProperty,
                    new Binding("BindingContext", source: lstSlaveDetails));
                return itemTemplate;
            });
        }
    }
}
