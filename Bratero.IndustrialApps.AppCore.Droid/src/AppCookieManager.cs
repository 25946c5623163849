/*
 * Registered as the Xamarin.Forms cookie-clearing dependency on Android; it clears the account
 * cache by deleting every cookie in the shared WebView cookie store.
 */
using Android.Webkit;
using Bratero.IndustrialApps.Library.AppCore.Dependencies;

[assembly: Xamarin.Forms.Dependency(typeof(Bratero.IndustrialApps.AppCore.Droid.Dependencies.AppCookieManager))]

namespace Bratero.IndustrialApps.AppCore.Droid.Dependencies;

public class AppCookieManager : IAppCookieManager
{
    public void ClearAccountCache()
    {
        CookieManager.Instance.RemoveAllCookie();
    }
}
