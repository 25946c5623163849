/*
 * Gives the read-only and edit schedule lists their row templates, and binds each row's
 * parent-context property to its list's BindingContext, so rows can reach the list-level context
 * as well as their own item.
 */
using Bratero.EnvisionApps.ControllerApp.Templates;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    public partial class ControlSettingsPage : ContentPageBase
    {
        private void SetScheduleItemTemplates()
        {
            // The factory runs once per row, so each row gets its own template instance and
            // binding.
            lstSchedulelist.ItemTemplate = new DataTemplate(() =>
            {
                var template = new ScheduleItemTemplate();
                template.SetBinding(ScheduleItemTemplate.ParentContextScheduleItemProperty, new Binding("BindingContext", source: lstSchedulelist));
                return template;
            });

            lstSchedulelistEdit.ItemTemplate = new DataTemplate(() =>
            {
                var template = new ScheduleEditItemTemplate();
                template.SetBinding(ScheduleEditItemTemplate.ParentContextScheduleItemProperty, new Binding("BindingContext", source: lstSchedulelistEdit));
                return template;
            });
        }
    }
}
