/*
 * Code-behind for the control loop type page, which builds a list item template whose cells can
 * see the list control's binding context as well as their own row.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers.Events;
using Bratero.EnvisionApps.ControllerApp.Templates;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.CybeDor.Azure.Core.Library.Model.Entity.EquipmentHierarchy;
using Bratero.CybeDor.Azure.Core.Library.Model.Enum;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlLoopTypePage : ContentPageBase
    {
        FobBarState stateSystem;

        public ControlLoopTypePage()
        {
            InitializeComponent();
        }

        DataTemplate CreateControlLoopItemTemplate()
        {
            // The factory runs for each cell the list creates, so every cell gets its own template
            // instance and binding.
            return new DataTemplate(() =>
            {
                var itemTemplate = new ControlLoopTypeItemTemplate();
                // A cell's own BindingContext is its row, so ParentContextProperty is bound to the
                // BindingContext of lstControlLoops instead.
                itemTemplate.SetBinding(
                    ControlLoopTypeItemTemplate.ParentContextProperty,
                    new Binding("BindingContext", source: lstControlLoops));
                return itemTemplate;
            });
        }
    }
}
