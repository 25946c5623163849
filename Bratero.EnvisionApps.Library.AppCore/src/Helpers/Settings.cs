/*
 * Holds settings constants: a last-sync key, an empty-string default, and access to the settings
 * plugin's current ISettings store.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Bratero.EnvisionApps.Library.AppCore.Utility;

namespace Bratero.EnvisionApps.Library.AppCore.Helpers
{
    public static class Settings
    {
        #region Last Sync

        private const string LastSyncKey = "LastSyncKey";
        #endregion

        private static ISettings AppSettings => CrossSettings.Current;

        private static readonly string SettingsDefault = string.Empty;
    }
}
