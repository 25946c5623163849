/*
 * Keeps an Entry's text to decimal digits, but only while ControllerType is unset or resolves to
 * the value 11. On each change, text containing any non-digit loses its last character, so "12a"
 * becomes "12".
 */
using System.Linq;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Behaviors
{
    public class NumericValidationBehavior : Behavior<Entry>
    {
        public static readonly BindableProperty ControllerTypeValueProperty = BindableProperty.Create(nameof(ControllerType), typeof(object), typeof(NumericValidationBehavior), null, BindingMode.OneWay);

        public object ControllerType
        {
            get => GetValue(ControllerTypeValueProperty);
            set => SetValue(ControllerTypeValueProperty, value);

        }
        protected override void OnAttachedTo(Entry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            bool isFlowControl = false;
            // ControllerType must hold a Binding whose Source is a Label with integer text, or the
            // casts and int.Parse throw.
            if (ControllerType != null && int.Parse(((Label)((Binding)ControllerType).Source).Text) == 11)// constant for Enum.FlowControl
            {
                isFlowControl = true;
            }
            if (!string.IsNullOrWhiteSpace(args.NewTextValue) && ((ControllerType == null) || isFlowControl))
            {
                // char.IsDigit accepts Unicode decimal digits, while signs and dots fail; empty or
                // whitespace text skips this check.
                bool isDigit = args.NewTextValue.ToCharArray().All(x => char.IsDigit(x));
                ((Entry)sender).Text = isDigit ? args.NewTextValue : args.NewTextValue.Remove(args.NewTextValue.Length - 1);
            }
        }
    }
}
