/*
 * Android implementation of the package-information dependency, registered with Xamarin.Forms. It
 * reports the app's package name and manifest version name. It can also send the user to a store
 * page built from a format link plus the package name, then end the app. The forced-update path
 * shows a dialog that can only be left through that store redirect.
 */
using System;
using Bratero.IndustrialApps.Library.AppCore.Dependencies;
using Android.Content;
using Android.OS;
using Android.App;
using Android.Net;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Bratero.IndustrialApps.AppCore.Droid.Dependencies.PackageInformation))]

namespace Bratero.IndustrialApps.AppCore.Droid.Dependencies;

public class PackageInformation : IPackageInformation
{
    /// <summary>
    /// Captured once when the instance is created, so every method uses the Forms context that was
    /// current at that moment.
    /// </summary>
    private Context context = Xamarin.Forms.Forms.Context;

    public string GetPackageName()
    {
        return context.PackageName;
    }

    public string GetAppVersion()
    {
        // Flags 0 request no extra package details; VersionName is the version string from the
        // manifest.
        return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
    }

    public void ShowNewVersionPopup(string appSpecificStoreLink)
    {
        // Dialogs must be built and shown on the UI thread; this call returns before the dialog
        // appears.
        Device.BeginInvokeOnMainThread(delegate ()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            // Back button and outside taps cannot dismiss it, so Update is the only way out.
            alert.SetCancelable(false);
            alert.SetTitle("Update Available");
            alert.SetMessage("A new version of this application is available. Please update to the new version now.");
            alert.SetPositiveButton("Update", delegate (object sender, DialogClickEventArgs e)
            {
                // The link is a format string whose {0} receives the package name, e.g. "id={0}"
                // for package "a.b" becomes "id=a.b".
                context.StartActivity(new Intent(
                    Intent.ActionView,
                    Android.Net.Uri.Parse(string.Format(appSpecificStoreLink, context.PackageName))));
                
                // After the store is opened, this app's own process is ended, so the outdated
                // version stops running.
                Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                System.Environment.Exit(0);
            });

            alert.Show();
        });
    }

    /// <summary>
    /// Opens the specified appSpecificStoreLink, which is latest version
    /// </summary>
    /// <param name="appSpecificStoreLink">App Specific Store Link</param>
    public void OpenAppSpecificStoreLink(string appSpecificStoreLink)
    {
        // Same redirect-and-exit as the dialog's Update button, done at once without asking; the
        // caller does not get control back.
        context.StartActivity(new Intent(
            Intent.ActionView,
            Android.Net.Uri.Parse(string.Format(appSpecificStoreLink, context.PackageName))));

        Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        System.Environment.Exit(0);
    }
}
