/*
 * Declares the application's Shell subclass, whose constructor only calls InitializeComponent.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata;

public partial class AppShell : Shell
{
	public AppShell()
	{
		InitializeComponent();
	}
}
