/*
 * Maps an AlarmCriticality value to an image resource string looked up in the application's
 * resource dictionary, so bound views can show an alarm-clock icon. A null value or an
 * unrecognised criticality gives an empty string, and binding back returns the value unchanged.
 */
using System;
using System.Globalization;
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    class AlarmCriticalityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            String valueString = string.Empty;

            // A null value skips the cast below, which could not unbox it, and the result stays
            // empty.
            if (value != null)
            {
                switch ((AlarmCriticality)value)
                {
                    case AlarmCriticality.Information:
                        valueString = (String)Application.Current.Resources["imgAlarmClockGreen"];
                        break;
                    case AlarmCriticality.Warning:
                        valueString = (String)Application.Current.Resources["imgAlarmClockGold"];
                        break;
                    case AlarmCriticality.Critical:
                        valueString = (String)Application.Current.Resources["imgAlarmClockRed"];
                        break;
                    // Any criticality other than these three gives an empty string rather than a
                    // resource lookup.
                    default:
                        valueString = string.Empty;
                        break;
                }

            }

            return valueString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
