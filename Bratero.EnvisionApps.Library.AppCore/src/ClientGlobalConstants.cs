/*
 * Holds a fixed secure-storage key name and a settable bundle identifier shared app-wide.
 */
namespace Bratero.EnvisionApps.Library.AppCore
{
    public static class ClientGlobalConstants
    {
        public const string BRATERO_ENVISION_SECURE_STORAGE_KEY = "Secure.Storage.Bratero.Envision.Key";
        public static string APP_BUNDLE_IDENTIFER { get; set; }
    }
}
