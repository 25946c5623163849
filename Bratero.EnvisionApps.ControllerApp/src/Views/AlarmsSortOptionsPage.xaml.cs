using Bratero.EnvisionApps.ControllerApp.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// Class AlarmsSortOptionsPage.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsSortOptionsPage : ContentPageBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmsSortOptionsPage" /> class.
        /// </summary>
        public AlarmsSortOptionsPage()
        {
            // Builds the sort list, reset and apply controls; their bindings resolve against the
            // view model Prism autowires.
            InitializeComponent();
        }
    }
}
