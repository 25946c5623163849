/*
 * Gives a colour for an invalid-state flag: "Red" when the bound value is true, otherwise a grey
 * that depends on the converter parameter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    internal class HighlightInvalidValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A parameter of exactly "Text" picks "Grey2" for the valid state, and any other
            // parameter, including null, picks "Grey3". The parameter is cast to string, so a
            // non-string parameter throws.
            if (((string)parameter) == "Text")
            {
                if ((bool)value)
                {
                    return (Color)App.Current.Resources["Red"];
                }
                else
                {
                    return (Color)App.Current.Resources["Grey2"];
                }
            }

            else
            {
                if ((bool)value)
                {
                    return (Color)App.Current.Resources["Red"];
                }
                else
                {
                    return (Color)App.Current.Resources["Grey3"];
                }
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }


    }
}
