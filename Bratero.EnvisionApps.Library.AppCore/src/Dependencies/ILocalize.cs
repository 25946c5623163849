using System.Globalization;

namespace Bratero.EnvisionApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// The device's current UI culture, used by TranslatesExtension on Android and iOS.
    /// </summary>
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
    }
}
