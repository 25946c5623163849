/*
 * Limits an Entry to at most two digits after a single decimal point. Text with no '.', or with
 * one '.' and at most two fractional characters, is written back. Any other text is replaced by
 * the previous text. IsValid is set only to false, and only when the new text is null, empty or
 * whitespace. MaxValue is stored as a bindable property with a default of 0.0.
 */
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Behaviors
{
    public class MaxDecimalPlacesValidator : Behavior<Entry>
    {
        public static BindableProperty MaxValueProperty =
           BindableProperty.Create(nameof(MaxValue), typeof(double), typeof(MaxMinValueValidator), 0.0);

        private static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(MaxMinValueValidator), false);

        public double? MaxValue
        {
            // The stored value is boxed, so it is unboxed as double? to match the property type.
            get { return (double?)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            private set { SetValue(IsValidProperty, value); }
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += bindable_TextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= bindable_TextChanged;
        }

        void bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null && e.NewTextValue.Length > 0 && !string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                // Splitting "12.345" gives ["12", "345"], and three fractional characters make it
                // revert. "1.2.3" gives three parts, skips this branch and reaches the final else
                // because it contains '.'.
                string[] text = e.NewTextValue.Split('.');
                if (text.Length == 2)
                {
                    if (text[1].ToString().Length <= 2)
                    {
                        ((Entry)sender).Text = e.NewTextValue;
                    }
                    else
                    {
                        ((Entry)sender).Text = e.OldTextValue;
                    }
                }
                else if (!e.NewTextValue.Contains("."))
                {
                    ((Entry)sender).Text = e.NewTextValue;
                }
                else
                {
                    ((Entry)sender).Text = e.OldTextValue;
                }
            }
            else
            {
                // This handler never sets IsValid back to true.
                IsValid = false;
            }
        }
    }
}
