/*
 * An Entry that defaults to a white background, font size 15 and a numeric keyboard; BorderColor
 * is a plain property, so bindings cannot target it.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using Xamarin.Forms;

	public class ExtendedEntry : Entry
	{
		public Color BorderColor
		{
			get;
			set;
		}

		public ExtendedEntry()
		{
			this.BackgroundColor = Color.White;
			this.FontSize = 15;
			this.Keyboard = Keyboard.Numeric;
		}



	}
}
