/*
 * Turns an HTML string into a FormattedString. Line-ending tags become newlines and list items
 * become bullets. The string is then split into tags and text: tags are dropped, except that b and
 * strong switch bold on or off, and each text run becomes one decoded Span in the chosen colour.
 * Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.Library.AppCore.Converters
{
    /// <summary>
    /// Turns the simple HTML of release notes (p, br, div, b/strong, li) into formatted text for a
    /// Label's FormattedText (007 LandingPage.xaml). The parameter "light" gives white text for the
    /// dark landing background.
    /// </summary>
    public class HtmlLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var formatted = new FormattedString();
            string html = value as string;
            // Null, non-string or empty input returns an empty FormattedString rather than null.
            if (string.IsNullOrEmpty(html))
            {
                return formatted;
            }

            // Any parameter other than "light" (in any case), including null, leaves the span
            // colour at Color.Default.
            Color color = string.Equals(parameter as string, "light", StringComparison.OrdinalIgnoreCase) ? Color.White : Color.Default;
            // This runs before the split, so "<br>", "<br/>", "<br />", "</p>", "</li>" and
            // "</div>" (with any inner spaces) each become one newline.
            html = Regex.Replace(html, @"<\s*(br|/p|/li|/div)\s*/?>", "\n", RegexOptions.IgnoreCase);
            // Only a bare "<li>" becomes a bullet; an li tag with attributes is left as a tag and
            // dropped by the loop below.
            html = Regex.Replace(html, @"<\s*li\s*>", "\u2022 ", RegexOptions.IgnoreCase);
            bool bold = false;
            // The capture group keeps each tag as its own part. For example, "<b>A &amp; B</b>\n"
            // splits into "", "<b>", "A &amp; B", "</b>" and "\n", which gives a bold "A & B" span
            // and a plain "\n" span.
            foreach (string part in Regex.Split(html, @"(<[^>]+>)"))
            {
                if (part.StartsWith("<"))
                {
                    // Trimming only strips the brackets, spaces and slashes at the ends, so "<b
                    // class=x>" yields "b class=x", and that tag leaves bold unchanged.
                    string tag = part.Trim('<', '>', ' ', '/').ToLowerInvariant();
                    if (tag == "b" || tag == "strong")
                    {
                        // Bold is a single flag, not a nesting depth, so the first closing b or
                        // strong turns it off.
                        bold = !part.StartsWith("</");
                    }
                    continue;
                }

                // Empty parts come from the start of the string and from tags that sit next to
                // each other; they would otherwise add empty spans.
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
        {
            throw new NotSupportedException();
        }
    }
}
