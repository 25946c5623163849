/*
 * Keeps a group of CustomRadioButton children in step with one bindable integer. Setting
 * SelectedIndex checks every button whose Id equals the new value and unchecks all the others.
 */
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.CustomControls
{
    /// <summary>
    /// The parent of CustomRadioButtons: SelectedIndex checks the button whose Id equals it and
    /// unchecks the others.
    /// </summary>
    public class BindableRadioGroup : StackLayout
    {
        /// <summary>
        /// The default is -1 and binding is two-way. The handler runs only when the value changes,
        /// so buttons keep their own Checked state until SelectedIndex is first set.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(BindableRadioGroup), -1, BindingMode.TwoWay, propertyChanged: OnSelectedIndexChanged);

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        private static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            foreach (var child in ((BindableRadioGroup)bindable).Children)
            {
                if (child is CustomRadioButton button)
                {
                    // Children that are not CustomRadioButton are skipped, and several buttons
                    // with the same Id are all checked. Buttons added later are updated only on
                    // the next change.
                    button.Checked = button.Id == (int)newValue;
                }
            }
        }
    }
}
