/*
 * Adds to the alarms chat page, bound to its XAML file with compiled XAML, a private nested holder
 * pairing an object array with a reference back to an owning page.
 */
using Bratero.EnvisionApps.ControllerApp.Adapter;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Prism.Behaviors;
using System.Runtime.CompilerServices;
using Telerik.XamarinForms.ConversationalUI;
using Xamarin.Forms;
using Bratero.CybeDor.Azure.Core.Library.Entity.Common;

namespace Bratero.EnvisionApps.ControllerApp.Views {
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\AlarmsChatPage.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AlarmsChatPage : ContentPageBase {
        private sealed partial class TemplateScope {
            internal object[] parentValues;
            internal AlarmsChatPage root;

            /// <summary>
            /// The empty constructor leaves both fields null, so any values must be assigned after
            /// the scope is created.
            /// </summary>
            public TemplateScope() {
            }
        }
    }
}
