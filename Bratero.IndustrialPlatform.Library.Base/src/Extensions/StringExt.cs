/*
 * Removes trailing zeros after a dot or comma separator from a number already rendered as text.
 */
namespace Bratero.IndustrialPlatform.Library.Base.Extensions
{
    /// <summary>
    /// String helpers for displayed numbers.
    /// </summary>
    public static class StringExt
    {
        public static string TrimDouble(string temp)
        {
            var value = temp;
            // Strings without a separator, such as "100", stay as they are, while "3.00" becomes
            // "3." and then "3".
            if (value.Contains(".") || value.Contains(","))
            {
                value = value.TrimEnd('0');
                if (value.EndsWith(".") || value.EndsWith(","))
                {
                    value = value.TrimEnd('.', ',');
                }
            }
            return value;
        }
    }
}
