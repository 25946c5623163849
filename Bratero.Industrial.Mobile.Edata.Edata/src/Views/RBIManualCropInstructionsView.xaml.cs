/*
 * Builds a MAUI content view; the constructor loads the layout from its paired XAML.
 */
using Microsoft.Maui.Controls;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;
public partial class RBIManualCropInstructionsView : ContentView
{
    public RBIManualCropInstructionsView()
    {
        InitializeComponent();
    }
}
