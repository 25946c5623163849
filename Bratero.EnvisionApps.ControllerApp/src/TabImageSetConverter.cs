/*
 * Picks a tab icon resource from the tab name, given as the converter parameter, and a boolean
 * selection flag, given as the value. Alarms, Customers and Sites each have a selected and an
 * unselected image. Programs and Controllers use the same grey gear image whatever the value. A
 * null or empty parameter gives null, and binding back returns the value unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    class TabImageSetConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            
            var Key = (string)parameter;
            // This is the result for any non-empty name that matches no case, so an unknown tab
            // name returns the selected alarm image.
            var imgName = (string)Application.Current.Resources["imgSelectedAlarm"];
            if (!string.IsNullOrEmpty(Key))
            {
                switch (Key)
                {
                    case "Alarms":
                        // Only false gives the unselected image. For these three tabs the value
                        // must be a non-null bool, while Programs and Controllers never read it.
                        if ((bool)value == false)
                        {
                            imgName = (string)Application.Current.Resources["imgUnselectedAlarm"];
                        }
                        else
                        {
                            imgName = (string)Application.Current.Resources["imgSelectedAlarm"];
                        }
                        break;
                    case "Customers":
                        if ((bool)value == false)
                        {
                            imgName = (string)Application.Current.Resources["imgUnselectedCustomer"];
                        }
                        else
                        {
                            imgName = (string)Application.Current.Resources["imgSelectedCustomer"];
                        }
                        break;
                    // For example, parameter "Sites" with value true returns the
                    // "imgSitesFactoryBlue" resource.
                    case "Sites":
                        if ((bool)value == false)
                        {
                            imgName = (string)Application.Current.Resources["imgSitesFactoryGrey"];
                        }
                        else
                        {
                            imgName = (string)Application.Current.Resources["imgSitesFactoryBlue"];
                        }
                        break;
                    case "Programs":
                        imgName = (string)Application.Current.Resources["imgSystemsGearSubgroupsGrey"];
                        break;
                    case "Controllers":
                        imgName = (string)Application.Current.Resources["imgSystemsGearSubgroupsGrey"];
                        break;
                }
                return imgName;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
