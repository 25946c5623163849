/*
 * A FreshEssentials BindablePicker that starts with a white background and a StartAndExpand
 * horizontal layout.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using Xamarin.Forms;

	public class ExtendedPicker : FreshEssentials.BindablePicker
	{
		#region Constructors

		public ExtendedPicker() : base()
		{
			this.BackgroundColor = Color.White;
			this.HorizontalOptions = LayoutOptions.StartAndExpand;
		}
		#endregion
	}
}
