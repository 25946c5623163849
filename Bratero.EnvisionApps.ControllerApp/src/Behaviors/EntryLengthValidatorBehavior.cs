/*
 * Filters an Entry's text as the user types so it stays a whole number within limits. It
 * subscribes to TextChanged on attach and unsubscribes on detach. Each change runs its checks in
 * order. Input that is not all digits, or too large for an int, clears the field. A value that can
 * no longer fall in range goes back to the previous text, as does text longer than MaxLength.
 * Setting entry.Text inside the handler raises TextChanged again, so the handler re-runs on the
 * text it just set.
 */
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Behaviors
{
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        Regex regex;
        public int MaxLength { get; set; }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);

            // Perform setup
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);

            // Perform clean up
            bindable.TextChanged -= OnEntryTextChanged;
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            Entry entry = (Entry)sender;

            if ((e.NewTextValue != null) && (e.NewTextValue.Length > 0))
            {
                /// Validate the entry field for number input
                this.regex = new Regex(@"^[0-9]+$");

                if (this.regex.IsMatch(e.NewTextValue))
                {
                    // Digits-only text fails to parse only on int overflow, e.g. "99999999999",
                    // and that clears the field.
                    if (!int.TryParse(e.NewTextValue, out int value))
                    {
                        entry.Text = string.Empty;
                        return;
                    }
                    
                    ///Validate the Entry value for Max and Min value
                    if (value > this.MaxValue || (value < this.MinValue && (long)value * 10 > this.MaxValue))
                    {
                        // Reverts when the value is above MaxValue. It also reverts when the value
                        // is below MinValue and one more digit would already pass MaxValue. With
                        // Min 10 and Max 50, "6" reverts because 60 > 50, while "5" stays because
                        // 50 is not > 50. The long cast keeps value*10 from overflowing.
                        entry.Text = e.OldTextValue;
                    }

                    ///Validate the Entry value to max lenght
                    if (entry.Text != null && entry.Text.Length > this.MaxLength)
                    {
                        // The handler is unhooked so that restoring the old text does not run
                        // validation on it again.
                        entry.TextChanged -= OnEntryTextChanged;
                        entry.Text = e.OldTextValue;
                        entry.TextChanged += OnEntryTextChanged;
                    }
                }
                else
                {
                    // Any non-digit clears the whole field, not only the last character typed.
                    entry.Text = string.Empty;
                }
            }
        }
    }
}
