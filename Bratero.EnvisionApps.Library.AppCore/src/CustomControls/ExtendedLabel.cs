/*
 * A Label subclass with no added members; it only provides a distinct type.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using Xamarin.Forms;

	public class ExtendedLabel : Label
	{
	}
}
