/*
 * Clears the account cache on Android by deleting every cookie held by the WebView cookie manager.
 */
using AppCoreLibrary.Dependencies;
using Android.Webkit;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Platforms.Android.Dependencies
{
    public class AppCookieManager : IAppCookieManager
    {
        public void ClearAccountCache()
        {
            CookieManager.Instance.RemoveAllCookie();
        }
    }
}
