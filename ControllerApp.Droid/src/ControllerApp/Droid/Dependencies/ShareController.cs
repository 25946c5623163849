/*
 * Opens a chooser to send an email built from a subject, an HTML message converted to plain text
 * and an optional file attachment. The attachment is passed as a file URI below API level 24 and
 * as a FileProvider content URI from level 24 on.
 */
using System;
using Android.App;
using Android.Content;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics;
using Bratero.EnvisionApps.ControllerApp.Dependencies;
using Java.IO;
using Android.OS;
using Java.Lang;
using Xamarin.Forms;
using Environment = Android.OS.Environment;
using Path = System.IO.Path;
using System.Text.RegularExpressions;
using Android.Graphics;
using Application = Android.App.Application;

namespace ControllerApp.Droid.Dependencies
{
    public class ShareController : IShareController
    {
        public void OpenAppwithShareClient(string subject, string message, string screenshotPath)
        {
            var sendEmailIntent = new Intent(Intent.ActionSend);

            //Remove HTML tags in the message and replace <br> with new line
            string messageText = Regex.Replace(message.Replace("&nbsp;", string.Empty).Replace("<br>", "\n").Replace("<br />", "\n"), "<.*?>", string.Empty);

            sendEmailIntent.SetType("message/rfc822");
            sendEmailIntent.PutExtra(Intent.ExtraSubject, subject);
            sendEmailIntent.PutExtra(Intent.ExtraText, messageText);

            if (!string.IsNullOrEmpty(screenshotPath))
            {
                File attachment = new File(screenshotPath);

                if (attachment.Exists())
                {
                    // Makes the file readable by all users, not only its owner, so the receiving
                    // app can open it.
                    attachment.SetReadable(true, false);

                    // An empty SDK string counts as level 0 and so takes the file URI branch.
                    var buildVersion = !string.IsNullOrEmpty(Build.VERSION.Sdk) ? System.Convert.ToInt32(Build.VERSION.Sdk) : 0;
                    global::Android.Net.Uri fileUri;
                    // build check starts from here
                    if (buildVersion < 24)
                    {
                        fileUri = global::Android.Net.Uri.FromFile(attachment);
                    }
                    else
                    {
                        // The authority is the package name plus ".fileprovider", and it must
                        // match a FileProvider that the app declares for this file's location.
                        fileUri = FileProvider.GetUriForFile(Application.Context, Application.Context.PackageName + ".fileprovider", attachment);
                    }
                    //end build check here

                    sendEmailIntent.PutExtra(Intent.ExtraStream, fileUri);
                }
            }

            Forms.Context.StartActivity(Intent.CreateChooser(sendEmailIntent, "Send email"));
        }
    }
}
