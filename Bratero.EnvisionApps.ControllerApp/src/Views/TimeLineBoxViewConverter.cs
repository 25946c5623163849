using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bratero.EnvisionApps.ControllerApp.Views
{
    /// <summary>
    /// Shows the action log's time line below an entry except for the last one (IsLastBoxView
    /// true hides it). Also usable inline in XAML as <c>{views:TimeLineBoxViewConverter}</c>.
    /// </summary>
    public class TimeLineBoxViewConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool isLastBoxView && isLastBoxView);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
