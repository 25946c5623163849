/*
 * Content view whose layout comes from XAML, compiled at build time rather than parsed at runtime.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlarmsHistoryListTemplate : ContentView
	{
		public AlarmsHistoryListTemplate ()
		{
			// Builds the child views declared in the XAML; without this call the view stays empty.
			InitializeComponent ();
		}
	}
}
