using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Turns true into false and false into true (both ways); a non-bool value gives false.
    /// </summary>
    public class NegateBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && !b;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && !b;
        }
    }
}
