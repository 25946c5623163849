using Plugin.Multilingual;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.Library.ViewModels.Helpers;
using Bratero.Models;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    /// <summary>
    /// Represents the SlugFeed tab on the NCT screen.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SlugFeedTemplate : ContentView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SlugFeedTemplate" /> class.
        /// </summary>
        public SlugFeedTemplate()
        {
            // Builds the controls declared in the compiled XAML. Named elements stay null until
            // this runs, so it must come first.
            this.InitializeComponent();
        }

        #endregion
    }
}
