/*
 * A horizontal radio button: a 20×20 image, taken from embedded resources according to Checked,
 * next to a label bound to the button's own Text and TextColor. A tap writes the button's Id into
 * its parent BindableRadioGroup's SelectedIndex, so the parent must be that type and Id must be
 * the button's index in it. The Checked setter raises CheckedChanged with the new value.
 */
namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
	using System;

	using Extensions;

	using Helpers;

	using Xamarin.Forms;

	public class CustomRadioButton : StackLayout
	{

		public Label mText { get; set; }
		public Image mImage { get; set; }
		public new static readonly BindableProperty CheckedProperty = BindableProperty.Create<CustomRadioButton, bool>(p => p.Checked, false);

		public static readonly BindableProperty TextProperty = BindableProperty.Create<CustomRadioButton, string>(p => p.Text, string.Empty);
		public static readonly BindableProperty TextColorProperty = BindableProperty.Create<CustomRadioButton, Color>(p => p.TextColor, Color.Black);


		/// <summary>
		/// Raised from the Checked setter; assignments that go straight through SetValue, such as
		/// bindings, do not raise it.
		/// </summary>
		public EventHandler<EventArgs<bool>> CheckedChanged;


		public CustomRadioButton()
		{

			Orientation = StackOrientation.Horizontal;
			var image = new Image { WidthRequest = 20, HeightRequest = 20, HorizontalOptions = LayoutOptions.Center };
			mImage = image;
			SetImageSource();

			mText = new Label();
			// Bound with this control as the source, so the label follows Text and TextColor.
			mText.SetBinding(Label.TextProperty, new Binding("Text", source: this));
			mText.SetBinding(Label.TextColorProperty, new Binding("TextColor", source: this));

			Children.Add(mImage);
			Children.Add(mText);
		var	gestureRecognizer = new TapGestureRecognizer();
			this.GestureRecognizers.Add(gestureRecognizer);

			gestureRecognizer.Tapped += (sender, e) =>
			{
				var control = ((CustomRadioButton)sender);
				((BindableRadioGroup)control.Parent).SelectedIndex = control.Id;

				// Checked is read again after the parent has handled the new index.
				SetImageSource();
			};
		}

		private void SetImageSource()
		{
			// The image is refreshed only where this is called: in the constructor and after a
			// tap.
			mImage.Source = ImageSource.FromResource(Checked ? "Bratero.EnvisionApps.Library.AppCore.Images.radiobuttonchecked.png" : "Bratero.EnvisionApps.Library.AppCore.Images.radiobuttonunchecked.png");

		}


		public bool Checked
		{
			get
			{

				return this.GetValue<bool>(CheckedProperty);
			}

			set
			{
				SetValue(CheckedProperty, value);

				// Raised on every assignment, even when the value is unchanged.
				this.CheckedChanged?.Invoke(this, value);
			}
		}

		public string Text
		{
			get
			{
				return this.GetValue<string>(TextProperty);
			}

			set
			{
				SetValue(TextProperty, value);
			}
		}

		public Color TextColor
		{
			get
			{
				return this.GetValue<Color>(TextColorProperty);
			}

			set
			{
				SetValue(TextColorProperty, value);
			}
		}

		/// <summary>
		/// Used as the index written to the parent group's SelectedIndex when tapped.
		/// </summary>
		public int Id { get; set; }
	}
}
