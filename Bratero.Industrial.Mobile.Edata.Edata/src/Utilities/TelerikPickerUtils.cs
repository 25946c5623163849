/*
 * Keeps a RadSpinner's own IsLooping equal to an attached IsLooping value: changing the attached
 * value copies it onto the spinner, and later changes to the spinner's property are set back to
 * the attached value.
 */
using System.ComponentModel;
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;

namespace Bratero.Industrial.Mobile.Edata.Edata.Utilities;

public static class TelerikPickerUtils
{
    public static readonly BindableProperty IsLoopingProperty =
        BindableProperty.CreateAttached("IsLooping", typeof(bool), typeof(TelerikPickerUtils), true, BindingMode.OneWay, null,
            (b, o, n) => OnIsLoopingChanged(b, (bool) n));

    public static bool GetIsLooping(BindableObject bindable)
    {
        return (bool) bindable.GetValue(IsLoopingProperty);
    }

    /// <summary>
    /// Any nonzero number, such as 0.5 or -1, stores true; only 0 stores false.
    /// </summary>
    public static void SetIsLooping(BindableObject bindable, double value)
    {
        bindable.SetValue(IsLoopingProperty, value != 0);
    }

    private static void OnIsLoopingChanged(BindableObject bindable, bool newValue)
    {
        if (bindable is RadSpinner cardView)
        {
            // Dropping the binding first keeps a bound source from overwriting the copied value.
            cardView.RemoveBinding(RadSpinner.IsLoopingProperty);
            cardView.IsLooping = newValue;
            cardView.PropertyChanged += RadSpinner_PropertyChanged;
        }
    }

    private static void RadSpinner_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "IsLooping")
        {
            if (sender is RadSpinner slideView)
            {
                slideView.RemoveBinding(RadSpinner.IsLoopingProperty);
                // This assignment raises IsLooping again only if the value differed, so the repeat
                // pass changes nothing and stops.
                slideView.IsLooping = GetIsLooping(slideView);
            }
        }
    }
}
