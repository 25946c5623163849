/*
 * Android share dependency that opens an email chooser through a send intent. The HTML message is
 * converted to plain text. When a screenshot file exists it is attached, using a FileProvider
 * content URI on newer Android and a plain file URI on older versions.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Net;
using Bratero.IndustrialApps.Library.AppCore.Dependencies;
using Java.IO;
using Xamarin.Forms;
using AndroidX.Core.Content;
using Android.OS;
using Android.App;

[assembly: Xamarin.Forms.Dependency(typeof(Bratero.IndustrialApps.AppCore.Droid.Dependencies.ShareController))]

namespace Bratero.IndustrialApps.AppCore.Droid.Dependencies;

/// <summary>
/// We need to setup this logic in Android specific projects as native email clients are unique. 
/// </summary>
public class ShareController : IShareController
{
    public void OpenAppwithShareClient(string subject, string message, string screenshotPath)
    {
        Intent email = new Intent(Intent.ActionSend);
        // Turns HTML into plain text: drops &nbsp;, turns both br forms into newlines, then strips
        // any remaining tags.
        string finalMessage = Regex.Replace(message.Replace(@"&nbsp;", string.Empty).Replace(@"<br>", "\n").Replace(@"<br />", "\n"), @"<.*?>", string.Empty);
        // By now the message is plain text, e.g. "Hi&nbsp;<br>there <b>x</b>" has become
        // "Hi\nthere x"; the rfc822 type steers the chooser to email apps.
        email.SetType("message/rfc822");
        email.PutExtra(Intent.ExtraSubject, subject);
        email.PutExtra(Intent.ExtraText, finalMessage);

        // A null or empty path, or a path with no file behind it, sends the email without an
        // attachment.
        if (!string.IsNullOrEmpty(screenshotPath))
        { 
            var file = new Java.IO.File(screenshotPath);
            if (file.Exists())
            {
                // Makes the file readable by all users, not only the owner.
                file.SetReadable(true, false);
                Android.Net.Uri uri;
                if (!string.IsNullOrEmpty(Android.OS.Build.VERSION.Sdk) && Convert.ToInt32(Android.OS.Build.VERSION.Sdk) >= 24)
                {
                    uri = FileProvider.GetUriForFile(Android.App.Application.Context, Android.App.Application.Context.PackageName + ".fileprovider", file);
                }
                else
                {
                    uri = Android.Net.Uri.FromFile(file);
                }

                email.PutExtra(Intent.ExtraStream, uri);
            }
        }

        // The user picks the receiving app from a chooser titled "Send email".
        Xamarin.Forms.Forms.Context.StartActivity(Intent.CreateChooser(email, "Send email"));
    }
}
