/*
 * Code-behind for a page that shows a web view and a list. It can freeze both controls, and it
 * builds the item template for the list.
 */
using Bratero.EnvisionApps.ControllerApp.Templates;
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManualControlPage : ContentPageBase
    {
        #region Internal Method

        /// <summary>
        /// Makes the web view ignore input and turns off list scrolling. Nothing here turns them
        /// back on.
        /// </summary>
        public void StopScrolling()
        {
            scrollWebView.InputTransparent = true;
            lstManualControl.IsScrollingEnabled = false;
        }

        #endregion

        #region Item Template

        private DataTemplate CreateManualControlItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemTemplate = new ManualControlItemTemplate();
                // Each item binds to the list's BindingContext rather than its own item, so it can
                // reach the page-level context.
                itemTemplate.SetBinding(ManualControlItemTemplate.ParentContextManualControlItemProperty,
                    new Binding(nameof(BindingContext), source: lstManualControl));
                return itemTemplate;
            });
        }

        #endregion
    }
}
