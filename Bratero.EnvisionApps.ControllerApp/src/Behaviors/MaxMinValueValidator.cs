/*
 * Filters an Entry's text as it changes so it stays a possibly signed decimal, and sets the
 * bindable IsValid flag for the PumpTimeout limit type. Attaching subscribes to TextChanged. Each
 * change first rejects a second dot by restoring the old text, then drops the last character when
 * the text fails the number pattern. IsValid becomes true only for PumpTimeout text that contains
 * a minus sign or parses outside MinValue to MaxValue; every other path sets it false.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using System.Globalization;

namespace Bratero.EnvisionApps.ControllerApp.Behaviors
{
    public class MaxMinValueValidator : Behavior<Entry>// Behavior ensures minimum or maximum range of values to be allowed in Entry
    {
        /// <summary>
        /// Allows an optional leading minus, digits, at most one dot and more digits; it also
        /// matches "-", "." and "-." so those pass the filter.
        /// </summary>
        private string numberRegex => @"^[-]?\d*\.?\d*$";

        public static BindableProperty MaxValueProperty = BindableProperty.Create(nameof(MaxValue), typeof(double), typeof(MaxMinValueValidator), 0.0, BindingMode.TwoWay);
        public static BindableProperty MinValueProperty = BindableProperty.Create(nameof(MinValue), typeof(double), typeof(MaxMinValueValidator), 0.0, BindingMode.TwoWay);
        /// <summary>
        /// LimitType defaults to the PumpTimeout display name, the only value for which IsValid can
        /// become true.
        /// </summary>
        public static BindableProperty LimitTypeProperty = BindableProperty.Create(nameof(LimitType), typeof(string), typeof(MaxMinValueValidator), AlarmLimitTypes.PumpTimeout.GetDisplayName(), BindingMode.TwoWay);
        private static readonly BindableProperty IsValidProperty = BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(MaxMinValueValidator), false, BindingMode.TwoWay);

        public bool IsValid { get => (bool)GetValue(IsValidProperty); private set => SetValue(IsValidProperty, value); }

        //Maximum value type for Entry
        public double? MaxValue { get => (double?)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }

        //Minimum value type for Entry
        public double? MinValue { get => (double?)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }

        public string LimitType { get => (string)GetValue(LimitTypeProperty); set => SetValue(LimitTypeProperty, value); }

        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += bindable_TextChanged;
        }

        private void bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty or whitespace-only text clears IsValid and leaves the text as it is.
            if ((e.NewTextValue != null && e.NewTextValue.Length > 0) && !string.IsNullOrWhiteSpace(e.NewTextValue))
            {
               // More than one dot, e.g. "1.2.3" splitting into three parts, restores the previous
               // text instead of trimming it.
               if(e.NewTextValue.Split('.').Length > 2)
                {
                    ((Entry)sender).Text = e.OldTextValue;
                }
                else
                {
                    // Writing Text raises TextChanged again, so a trimmed value runs through this
                    // handler once more; the 250 ms timeout makes a slow match throw
                    // RegexMatchTimeoutException.
                    bool isNumber = Regex.IsMatch(e.NewTextValue, numberRegex, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
                    ((Entry)sender).Text = isNumber ? e.NewTextValue : e.NewTextValue.Remove(e.NewTextValue.Length - 1);

                    if (!string.IsNullOrEmpty(this.LimitType) && (MinValue != null && MaxValue != null ))
                    {
                        if(isNumber && this.LimitType.Equals(AlarmLimitTypes.PumpTimeout.GetDisplayName()))
                        {
                            if(e.NewTextValue == ".")
                            {
                                IsValid = false;
                            }
                            else if(e.NewTextValue.Contains("-"))
                            {
                                IsValid = true;
                            }
                            else
                            {
                                // Invariant culture fixes the dot as decimal separator; with
                                // MinValue 1 and MaxValue 10, "5" sets IsValid false and "12" sets
                                // it true.
                                if((Convert.ToDouble(e.NewTextValue, CultureInfo.InvariantCulture) >= MinValue)
                                    && (Convert.ToDouble(e.NewTextValue, CultureInfo.InvariantCulture) <= MaxValue))
                                {
                                    IsValid = false;
                                }
                                else
                                {
                                    IsValid = true;
                                }
                            }                            
                        }
                        else
                        {
                            IsValid = false;
                        }
                    }
                    else
                    {
                        IsValid = false;
                    }
                }
            }
            else
            {
                IsValid = false;
            }
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= bindable_TextChanged;
        }
    }
}
