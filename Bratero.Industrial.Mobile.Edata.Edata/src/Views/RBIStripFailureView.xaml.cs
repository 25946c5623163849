/*
 * Code-behind for a content view whose constructor loads the layout declared in XAML.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.Views
{
    public partial class RBIStripFailureView : ContentView
    {
        public RBIStripFailureView()
        {
            InitializeComponent();
        }
    }
}
