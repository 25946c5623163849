/*
 * Defines a reusable Xamarin.Forms content view whose layout lives in the paired XAML file, which
 * the attribute has compiled at build time; the code-behind only loads that markup.
 */
using AppDynamics;
using Bratero.EnvisionApps.ControllerApp.Controls;
using Bratero.EnvisionApps.ControllerApp.Helper;
using Bratero.EnvisionApps.ControllerApp.Interface;
using Bratero.EnvisionApps.ControllerApp.Resx;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Bratero.EnvisionApps.Library.AppCore;
using Microsoft.Rest;
using Telerik.XamarinForms.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using static Plugin.InputKit.Shared.Controls.RadioButton;
using static Xamarin.Essentials.Permissions;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
  /// <summary>
  /// Slug Dose - Template
  /// </summary>
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class SlugDoseTemplate : ContentView
  {
    #region Constructors
    /// <summary>
    /// Takes no arguments, so XAML pages can declare the template directly.
    /// </summary>
    public SlugDoseTemplate()
    {
      // Builds the child elements declared in the XAML; any code that uses named elements must run
      // after this call.
      this.InitializeComponent();
    }
  }
  #endregion
}
