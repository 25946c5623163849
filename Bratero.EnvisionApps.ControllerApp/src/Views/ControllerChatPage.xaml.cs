/*
 * A plain page that only loads its compiled XAML layout, with no code-behind logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControllerChatPage : ContentPage
    {
        public ControllerChatPage()
        {
            InitializeComponent();
        }
    }
}
