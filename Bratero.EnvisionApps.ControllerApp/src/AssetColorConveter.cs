/*
 * Maps a status colour name to an image resource string from the application resources, giving
 * each of four states its own shaped icon. Unmatched text falls back to the "imgWhiteCoverUpBox"
 * resource, a null value gives an empty string, and binding back returns the value unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    class AssetColorConveter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            String valueString = string.Empty;
            if (value != null)
            {
                // The match is exact and case-sensitive, so "green" takes the default branch. A
                // non-string value becomes null through the as-cast and also takes the default
                // branch.
                switch (value as string)
                {
                    case "Green":
                        valueString = (String)Application.Current.Resources["imgAssetStatusGreenCircle"];
                        break;
                    case "Yellow":
                        valueString = (String)Application.Current.Resources["imgAssetStatusAmberSquare"];
                        break;
                    case "Red":
                        valueString = (String)Application.Current.Resources["imgAssetStatusRedHexagon"];
                        break;
                    case "Grey":
                        valueString = (String)Application.Current.Resources["imgAssetStatusGreyDiamond"];
                        break;
                    default:
                        valueString = (String)Application.Current.Resources["imgWhiteCoverUpBox"];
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
