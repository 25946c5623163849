/*
 * Code-behind for a MAUI content view whose layout comes from XAML.
 */
using Microsoft.Maui.Controls;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views
{
    public partial class RBICalculationFailureView : ContentView
    {
        public RBICalculationFailureView()
        {
            // Builds the XAML-defined controls; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
