using Android.Webkit;
using Bratero.IndustrialApps.Library.AppCore.Dependencies;

namespace Bratero.IndustrialApps.AppCore.Droid.Dependencies;

/// <summary>
/// Implements IAppCookieManager by removing every cookie from the shared WebView cookie store, not
/// only account cookies.
/// </summary>
public class AppCookieManager : IAppCookieManager
{
    public void ClearAccountCache()
    {
        CookieManager.Instance.RemoveAllCookie();
    }
}
