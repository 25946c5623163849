/*
 * This exported activity derives from MSAL's BrowserTabActivity and receives browsable VIEW
 * intents with host auth and an msal-prefixed scheme, so the sign-in redirect from the browser
 * comes back into the app.
 */
using Android.App;
using Android.Content.PM;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Platforms.Android
{
    [Activity(Exported = true)]
    [IntentFilter(
      new[] { global::Android.Content.Intent.ActionView },
      Categories = new[] { global::Android.Content.Intent.CategoryBrowsable, global::Android.Content.Intent.CategoryDefault },
      DataHost = "auth",
      DataScheme = "msal{client-id}")]
    public class MsalActivity : Microsoft.Identity.Client.BrowserTabActivity
    {
    }
}
