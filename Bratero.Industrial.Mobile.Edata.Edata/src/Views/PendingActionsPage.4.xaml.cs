/*
 * Shows a MAUI page whose XAML bindings resolve against the view model passed to its constructor.
 */
using Microsoft.Maui.Controls;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModels;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views;

public partial class PendingActionsPage : ContentPage
{
    public PendingActionsPage(PendingActionVM pendingActionVM)
	{
		InitializeComponent();
        // Child elements inherit this context unless they set their own.
        BindingContext = pendingActionVM;
	}

    public void RegisterMessages()
    {
        
    }

    public void UnRegisterMessages()
    {
        
    }
}
