/*
 * Turns a count into a visibility flag that is true only for a positive count.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    internal class ShowHideCountViewConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null count is treated as zero and so hides the view. A non-null value must be a
            // boxed int, because the unboxing below accepts no other numeric type.
            if (value == null)
            {
                value = 0;
            }
            
            if ((int)value > 0)
            {
               return true;
            }
            else
            {
                return false;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
