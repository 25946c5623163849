using System.Globalization;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    /// <summary>
    /// The culture that TCO display values are formatted in. It follows the thread's culture
    /// until a caller sets one.
    /// </summary>
    public static class ResourceLoader
    {
        private static CultureInfo mCurrentCultureInfo;

        public static CultureInfo CurrentCultureInfo
        {
            get => mCurrentCultureInfo ?? CultureInfo.CurrentCulture;
            set => mCurrentCultureInfo = value;
        }
    }

    /// <summary>
    /// Looks up TCO resource texts by key.
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// The TcoResources text for the key in ResourceLoader.CurrentCultureInfo; the key itself
        /// when there is no such text, and null for a null key.
        /// </summary>
        public static string GetResourceKeyValue(string key)
        {
            if (key == null)
            {
                return null;
            }
            return Resources.TcoResources.ResourceManager.GetString(key, ResourceLoader.CurrentCultureInfo) ?? key;
        }
    }
}
