/*
 * Supplies user device info built from the device model name, the installed app version and -1 as
 * the third value.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Widget;
using AndroidX.Core.Content;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Bratero.EnvisionApps.ControllerApp.Models;
using Newtonsoft.Json;
using GravityFlags = Android.Views.GravityFlags;

namespace ControllerApp.Droid.Dependencies
{
    public class DeviceInfo : Bratero.EnvisionApps.ControllerApp.Dependencies.IDeviceInfo
    {
        public UserDeviceInfo GetUserDeviceInfo()
        {
            return new UserDeviceInfo(global::Android.OS.Build.Model, this.AppVersion(), -1);
        }

        private string AppVersion()
        {
            // Reads the running app's package info and formats it as version name plus code in
            // brackets; for example, name 2.1 with code 45 gives "2.1 (45)". The package info
            // object is disposed after use.
            using (global::Android.Content.PM.PackageInfo packageInfo = global::Android.App.Application.Context.PackageManager.GetPackageInfo(global::Android.App.Application.Context.PackageName, global::Android.Content.PM.PackageInfoFlags.MetaData))
                return $"{packageInfo.VersionName} ({packageInfo.VersionCode})";
        }
    }
}
