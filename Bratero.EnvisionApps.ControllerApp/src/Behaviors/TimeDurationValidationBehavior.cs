/*
 * Limits an Entry to whole numbers and, depending on DurationUnit, to an hour or minute ceiling.
 * On each TextChanged, text that int.TryParse rejects, or a value over 23 for Hours or 59 for
 * Minutes, loses its last character. Any other DurationUnit, including the empty default, gets
 * only the integer check.
 */
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Behaviors
{
    public class TimeDurationValidationBehavior : Behavior<Entry>
    {
        /// <summary>
        /// Registered under the name "DurationUnit" and compared by exact string to the Hours and
        /// Minutes constants.
        /// </summary>
        public static readonly BindableProperty TimeDurationUnitProperty = BindableProperty.Create("DurationUnit", typeof(string), typeof(TimeDurationValidationBehavior), string.Empty, BindingMode.TwoWay);
        public string DurationUnit
        {
            get => (string)GetValue(TimeDurationUnitProperty);
            set => SetValue(TimeDurationUnitProperty, value);
        }
        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += HandleTextChanged;
        }
        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= HandleTextChanged;
        }
        void HandleTextChanged(object sender, TextChangedEventArgs e)
        {
            if((e.NewTextValue != null) && (e.NewTextValue.Length > 0))
            {
                int number;
                // TryParse fails on letters, dots and values beyond int range, so "12a" becomes
                // "12"; it accepts a leading sign, so "-" fails but "-5" passes here.
                if(int.TryParse(e.NewTextValue, out number))
                {
                    if(!string.IsNullOrEmpty(this.DurationUnit))
                    {
                        // For Hours, "24" exceeds 23 and is cut to "2"; for Minutes, "75" exceeds
                        // 59 and becomes "7". The limit check reads the Entry's current Text, not
                        // NewTextValue.
                        if(this.DurationUnit == Constants.Constants.Hours)
                        {
                            // A negative value such as "-5", which int.TryParse accepted above, is
                            // trimmed before Convert.ToUInt32 sees it.
                            if(sender != null && ((Entry)sender) != null && !string.IsNullOrEmpty(((Entry)sender).Text)
                                && (number < 0 || System.Convert.ToUInt32(((Entry)sender).Text) > Constants.Constants.Hours_Validation_Max_Limit))
                            {
                                ((Entry)sender).Text = e.NewTextValue.Remove(e.NewTextValue.Length - 1);
                            }
                        }
                        else if(this.DurationUnit == Constants.Constants.Minutes)
                        {
                            // this block handles only minutes
                            if (sender != null && ((Entry)sender) != null && !string.IsNullOrEmpty(((Entry)sender).Text)
                                && (number < 0 || System.Convert.ToUInt32(((Entry)sender).Text) > Constants.Constants.Minutes_Validation_Max_Limit))
                            {
                                ((Entry)sender).Text = e.NewTextValue.Remove(e.NewTextValue.Length - 1);
                            }

                        }
                    }
                }
                else
                {
                    ((Entry)sender).Text = e.NewTextValue.Remove(e.NewTextValue.Length - 1);
                }
            }
           
        }
    }
}
