/*
 * Declares platform queries for app name, version, package, device and platform details, plus
 * actions that show a new-version popup or open a store link.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;

namespace Bratero.EnvisionApps.Library.AppCore.Dependencies {
    public interface IPackageInformation
    {
        string GetAppName();
        string GetAppVersion();
        string GetDevice();
        string GetDeviceModel();
        string GetPlatform();
        string GetPlatformVersion();
        /// <summary>
        /// Orientation and network status come back as short values; no enum for them is defined
        /// here.
        /// </summary>
        short GetScreenOrientation();
        short GetNetworkStatus();
        string GetPackageName();
        void ShowNewVersionPopup(string appSpecificStoreLink);
        void OpenAppSpecificStoreLink(string appSpecificStoreLink);
        string GetStoreVersion();
    }
}
