/*
 * Code-behind for a Xamarin.Forms page whose layout lives in its XAML file; the XamlCompilation
 * attribute makes that XAML compile at build time, and the constructor only loads it.
 */
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Prism.Navigation;
using Bratero.EnvisionPlatform.Library.Entity;
using Telerik.XamarinForms.Chart;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.CustomRenderer;
using Bratero.CybeDor.Azure.Core.Library.Entity;
using Bratero.EnvisionPlatform.EnvisionContAlarmsClient.Models;
using System.Net.Http;
using Xamarin.Essentials;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// Interaction logic for AlarmDetailsParamsGraphPage.xaml
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmDetailsParamsGraphPage : ContentPageBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmDetailsParamsGraphPage"/> class.
        /// </summary>
        public AlarmDetailsParamsGraphPage()
        {
          // Builds the controls declared in the XAML and assigns its named elements; it must run
          // before any of them are used, or those fields stay null.
          InitializeComponent();
        }
    }
}
