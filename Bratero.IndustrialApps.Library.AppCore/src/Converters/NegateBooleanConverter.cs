using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Library.AppCore.Converters
{
    /// <summary>
    /// Binds the opposite of a boolean, in both directions (IsVisible = !IsLoading).
    /// </summary>
    public class NegateBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
