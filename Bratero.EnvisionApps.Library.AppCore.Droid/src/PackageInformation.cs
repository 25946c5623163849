/*
 * Reports app, device, network and screen facts to shared code and drives the update flow against
 * the Play Store. The context field is captured from Forms.Context when the instance is created.
 * It supplies the package name for the store link and scraping methods, while the other getters
 * read Forms.Context afresh on each call. The update paths open a store link formatted with the
 * package name and then end the process.
 */
using System;
using System.Net;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Xamarin.Forms;
using static Xamarin.Essentials.Platform;

namespace Bratero.EnvisionApps.Library.AppCore.Droid.Dependencies
{
    public class PackageInformation : IPackageInformation
    {
        /// <summary>
        /// Fixed at construction; later changes to Forms.Context do not reach the methods that use
        /// this field.
        /// </summary>
        readonly Context context = Forms.Context;

        public string GetAppName()
        {
            Context context = Forms.Context;
            // Returns the app's display label, loaded through the package manager.
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).ApplicationInfo.LoadLabel(context.PackageManager);
        }

        public string GetPackageName()
        {
            return Forms.Context.PackageName;
        }

        public string GetAppVersion()
        {
            Context context = Forms.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }

        public string GetDevice()
        {
            // Manufacturer and model joined by a single space.
            return Build.Manufacturer + " " + Build.Model;
        }
        public string GetDeviceModel()
        {
            return Build.Model;
        }

        public Int16 GetNetworkStatus()
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)global::Android.App.Application.Context.GetSystemService(Context.ConnectivityService);
            var activeConnection = connectivityManager.ActiveNetwork;
            // Reports the network as down unless an active network exists and the legacy
            // NetworkInfo also reports it connected.
            if (activeConnection != null && connectivityManager.ActiveNetworkInfo.IsConnected)
            {
                // The enum value is returned as Int16 for the shared interface.
                return (Int16)NetworkState.NetworkUp;
            }

            return  (Int16)NetworkState.NetworkDown;
        }

        public string GetPlatform()
        {
            // Returns the device model, the same value as GetDeviceModel.
            return Build.Model;
        }

        public string GetPlatformVersion()
        {
            return Build.VERSION.Release;
        }

        public Int16 GetScreenOrientation()
        {
            var orient = global::Android.App.Application.Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay.Rotation;
            // Quarter-turn rotations count as landscape; everything else, including unexpected
            // values, counts as portrait.
            switch (orient)
            {
                case SurfaceOrientation.Rotation90: // default mobile landscape mode
                case SurfaceOrientation.Rotation270: // upside down mobile landscape mode
                    return (Int16)ScreenOrientation.Landscape;
                case SurfaceOrientation.Rotation0: // default portrait mode
                case SurfaceOrientation.Rotation180: // upside down mobile portrait mode
                default:
                    return (Int16)ScreenOrientation.Portrait;
            }
        }

        public void ShowNewVersionPopup(string appSpecificStoreLink)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                AlertDialog.Builder dialog = new AlertDialog.Builder(Forms.Context);
                // Not cancelable, so Update is the only way to close the dialog.
                dialog.SetCancelable(false);
                dialog.SetTitle("Update Available");
                dialog.SetMessage("A new version of this application is available. Please update to the new version now.");
                dialog.SetPositiveButton("Update", (sender, e) => {
                    // appSpecificStoreLink is a format string whose {0} receives the package name.
                    // After starting the store, the process kills itself and exits.
                    Forms.Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(string.Format(appSpecificStoreLink, context.PackageName))));
                    Process.KillProcess(Process.MyPid());
                    global::System.Environment.Exit(0);
                });
                dialog.Show();
            });
        }

        public void OpenAppSpecificStoreLink(string appSpecificStoreLink)
        {
            Forms.Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(string.Format(appSpecificStoreLink, context.PackageName))));
            // Ends the process the same way as the popup, without asking the user.
            Process.KillProcess(Process.MyPid());
            global::System.Environment.Exit(0);
        }

        public static NetworkInfo GetNetworkInfo(Context context)
        {
            var cm = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            // Null when no network is active.
            return cm.ActiveNetworkInfo;
        }

        /// <summary>
        /// Scrapes the store page and returns null when offline or when the start tag is missing.
        /// </summary>
        public string GetStoreVersion()
        {
            var networkInfo = GetNetworkInfo(Forms.Context);

            if (networkInfo != null && networkInfo.IsConnected)
            {
                // GOOGLE_PLAYSTORE_URL is formatted with the package name.
                var url = String.Format(GlobalSettings.GOOGLE_PLAYSTORE_URL, context.PackageName);
                using (WebClient web = new WebClient())
                {
                    const string START_TAG = "Current Version</div><span";
                    const string END_TAG = "</span></div>";

                    // The download is synchronous and blocks the calling thread until the whole
                    // page arrives.
                    var webContentString = web.DownloadString(url);
                    // The start marker is matched case-insensitively; the end marker is matched
                    // exactly.
                    var tagIndex = webContentString.IndexOf(START_TAG, StringComparison.InvariantCultureIgnoreCase);
                    if (tagIndex < 0)
                        return null;
                    var startIndex = tagIndex + START_TAG.Length;
                    var endIndex = webContentString.IndexOf(END_TAG, startIndex, StringComparison.Ordinal);
                    var requiredData = webContentString.Substring(startIndex, endIndex-startIndex);
                    // Keeps the last five characters of the span text, so "...>1.4.2" gives
                    // "1.4.2" but "10.4.2" comes back as "0.4.2". Text shorter than five
                    // characters throws.
                    return requiredData.Substring(requiredData.Length - 5).Trim();
                }
            }
            else
                return null;

        }
    }
}
