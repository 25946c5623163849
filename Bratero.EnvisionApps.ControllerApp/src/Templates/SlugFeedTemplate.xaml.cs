/*
 * Code-behind for a compiled XAML ContentView; its only logic is building the view's
 * markup-defined layout when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.ViewModels.Parameters;
using Plugin.InputKit.Shared.Controls;
using Telerik.XamarinForms.Primitives;
using Bratero.EnvisionApps.ControllerApp.Util;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SlugFeedTemplate : ContentView
    {
        public SlugFeedTemplate()
        {
            // Creates the children declared in the paired XAML, so named elements are null until
            // this runs.
            InitializeComponent();
        }
    }
}
