namespace Bratero.IndustrialApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// Platform service that clears the sign-in cookies of the web view.
    /// </summary>
    public interface IAppCookieManager
    {
        void ClearAccountCache();
    }
}
