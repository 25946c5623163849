/*
 * Chooses an image resource from a boolean: the grey alarm clock when true, otherwise the
 * "imgWhiteCoverUpBox" resource. Binding back returns the value unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// CustomerStatusConverter
    /// </summary>
    class CustomerStatusConverter : IValueConverter
    {
        #region IValueConverter implementation
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only true selects the alarm image. The direct unboxing means the value must be a
            // non-null bool.
            if ((bool)value == true)
            {
                return (string)Application.Current.Resources["imgAlarmClockGray"];
            }
            return (string)Application.Current.Resources["imgWhiteCoverUpBox"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
        #endregion
    }
}
