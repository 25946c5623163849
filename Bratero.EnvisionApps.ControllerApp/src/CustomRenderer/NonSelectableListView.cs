/*
 * Subclass of ListView that adds only an empty public constructor.
 */
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.CustomRenderer
{
    public class NonSelectableListView : ListView
    {
        public NonSelectableListView()
        {
        }
    }
}
