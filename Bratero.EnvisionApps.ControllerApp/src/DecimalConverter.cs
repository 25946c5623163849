/*
 * Formats doubles for display through the TrimDouble string extension, and tidies entered text on
 * the way back so that text ending in a bare decimal point can be stored without it.
 */
using Bratero.EnvisionPlatform.Library.Base.Extensions;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// This class is implimented to save the entred values in decimal by removing extra zeros
    /// </summary>
    public class DecimalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double)
                return (value.ToString()).TrimDouble();
            return value;
          
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text that parses as a double under the current culture is returned untouched. Only
            // text that fails to parse loses a single trailing "." character.
            if (double.TryParse(value as string, out double result))
            {
                return value;
            }
            if (value != null && value.ToString().EndsWith("."))
            {
                value = value.ToString().Remove(value.ToString().Length - 1);
            }
            return value;
        }


    }
}
