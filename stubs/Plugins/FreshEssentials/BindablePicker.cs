// Stand-in for FreshEssentials.BindablePicker: a Xamarin.Forms Picker whose items show the property named
// by DisplayProperty.
using Xamarin.Forms;

namespace FreshEssentials
{
    public class BindablePicker : Picker
    {
        public static readonly BindableProperty DisplayPropertyProperty =
            BindableProperty.Create(nameof(DisplayProperty), typeof(string), typeof(BindablePicker), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((BindablePicker)bindable).ItemDisplayBinding = string.IsNullOrEmpty((string)newValue) ? null : new Binding((string)newValue));

        /// <summary>The item property shown for each item (the item itself when empty).</summary>
        public string DisplayProperty
        {
            get => (string)GetValue(DisplayPropertyProperty);
            set => SetValue(DisplayPropertyProperty, value);
        }
    }
}
