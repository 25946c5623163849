using System;
using System.Collections;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using Bratero.IndustrialApps.Edata.Models;
using Xamarin.Forms;

namespace Bratero.IndustrialApps.Edata.Converters
{
    /// <summary>
    /// Turns a bool into its opposite (IsVisible bound to "not authenticated" and the like).
    /// </summary>
    public class NegateBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => !(value is bool b && b);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => !(value is bool b && b);
    }

    /// <summary>
    /// True when the bound string has text (the comment marker of a historical reading).
    /// </summary>
    public class StringHasValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => !string.IsNullOrWhiteSpace(value as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    /// <summary>
    /// A label shown (IsVisible) means its row is not marked for removal, and back.
    /// </summary>
    public class LabelIsVisibleToIsMarkedForRemoveConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => !(value is bool b && b);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => !(value is bool b && b);
    }

    /// <summary>
    /// The text of one historical reading row: its date and time, then the value.
    /// </summary>
    public class HistoricalReadingsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is MeasurementReading reading)
            {
                string text = !string.IsNullOrEmpty(reading.ReadingValueText)
                    ? reading.ReadingValueText
                    : reading.ReadingValue?.ToString(culture);
                return $"{reading.MeasurementInstanceDateTime.ToString("g", culture)}   {text}";
            }
            return value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    /// <summary>
    /// Colours a historical reading red (LAlert) when it lies outside the lower/upper limits of its
    /// measurement. values[0]: the reading text, values[1]: the measurement (ContextPointAndMeasurement).
    /// </summary>
    public class LimitHistoryReadingColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Color normal = Application.Current?.RequestedTheme == OSAppTheme.Dark ? Color.White : Color.Black;
            if (values == null || values.Length < 2 || !(values[1] is ContextPointAndMeasurement measurement))
            {
                return normal;
            }
            if (!double.TryParse(values[0]?.ToString(), NumberStyles.Any, culture, out double reading))
            {
                return normal;
            }
            bool outside = (measurement.LowerLimit.HasValue && reading < measurement.LowerLimit.Value)
                || (measurement.HigherLimit.HasValue && reading > measurement.HigherLimit.Value);
            if (outside && Application.Current != null && Application.Current.Resources.TryGetValue("LAlert", out object alert) && alert is Color alertColor)
            {
                return alertColor;
            }
            return outside ? Color.Red : normal;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    /// <summary>
    /// Turns the simple HTML of release notes (p, br, b/strong, li) into formatted text.
    /// The parameter "light" gives white text (on the dark landing background).
    /// </summary>
    public class HtmlLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var formatted = new FormattedString();
            string html = value as string;
            if (string.IsNullOrEmpty(html))
            {
                return formatted;
            }
            Color color = string.Equals(parameter as string, "light", StringComparison.OrdinalIgnoreCase) ? Color.White : Color.Default;
            html = Regex.Replace(html, @"<\s*(br|/p|/li|/div)\s*/?>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<\s*li\s*>", "\u2022 ", RegexOptions.IgnoreCase);
            bool bold = false;
            foreach (string part in Regex.Split(html, @"(<[^>]+>)"))
            {
                if (part.StartsWith("<"))
                {
                    string tag = part.Trim('<', '>', ' ', '/').ToLowerInvariant();
                    if (tag == "b" || tag == "strong")
                    {
                        bold = !part.StartsWith("</");
                    }
                    continue;
                }
                if (part.Length > 0)
                {
                    formatted.Spans.Add(new Span
                    {
                        Text = WebUtility.HtmlDecode(part),
                        FontAttributes = bold ? FontAttributes.Bold : FontAttributes.None,
                        TextColor = color
                    });
                }
            }
            return formatted;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    /// <summary>
    /// Gives list rows alternating templates by their position in the source.
    /// </summary>
    public class AlternateColorDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate EvenTemplate { get; set; }
        public DataTemplate UnevenTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            IList source = (container as ListView)?.ItemsSource as IList
                ?? (container as ItemsView)?.ItemsSource as IList;
            if (source != null)
            {
                return source.IndexOf(item) % 2 != 0 ? UnevenTemplate : EvenTemplate;
            }
            // Outside a list every item gets the odd-row template.
            return UnevenTemplate;
        }
    }
}
