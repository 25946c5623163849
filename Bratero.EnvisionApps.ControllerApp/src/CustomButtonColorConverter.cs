/*
 * Turns a boolean into a button colour from the application resources: "BlueDark" when true and
 * "Grey6" when false.
 */
using System;
using System.Globalization;
using Prism.Common;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    public class CustomButtonColorConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is unboxed directly, so the binding must supply a non-null bool; any other
            // value throws here instead of falling back to a colour.
            if ((bool)value)
            {
                return (Color)App.Current.Resources["BlueDark"];
            }
            else
            {
                return (Color)App.Current.Resources["Grey6"];
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
