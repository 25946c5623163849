/*
 * Colours a tab label's text from its selection flag, with the label passed as the converter
 * parameter. Labels showing one of four resource texts use White when selected and BlueLight when
 * not. Other labels use the platform's pair: White and BlueLight on Android, BlueDark and Grey2 on
 * iOS, and plain White elsewhere.
 */
using System;
using System.Globalization;
using Bratero.EnvisionApps.ControllerApp.Resources;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    class TabTextColorForConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var label = parameter as Label;
            if (label != null)
            {
                // The label text is compared with localised AppResources strings, so these tabs
                // keep the light scheme on every platform. A label with other text, or a null
                // parameter, falls through to the platform checks.
                if (label.Text == AppResources.txtAlarmHistory ||
                    label.Text == AppResources.txtActiveAlarms ||
                    label.Text == AppResources.txtUserDetails|| label.Text == AppResources.txtNotificationSettings)
                {
                    if ((bool)value)
                    {
                        return (Color)App.Current.Resources["White"];
                    }
                    else
                    {
                        return (Color)App.Current.Resources["BlueLight"];
                    }
                }
            }
            if (Device.RuntimePlatform == "Android")
            {
                if ((bool)value)
                {
                    return (Color)App.Current.Resources["White"];
                }
                else
                {
                    return (Color)App.Current.Resources["BlueLight"];
                }
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                if ((bool)value)
                {
                    return (Color)App.Current.Resources["BlueDark"];
                }
                else
                {
                    return (Color)App.Current.Resources["Grey2"];
                }
            }
            else
            {
                // On platforms other than Android and iOS, the selection flag is not read and the
                // text is always White.
                return (Color)App.Current.Resources["White"];
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
        }
}
