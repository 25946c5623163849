namespace Bratero.IndustrialApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// Platform service for the installed package and its store updates; the store links are
    /// format strings that take the package name.
    /// </summary>
    public interface IPackageInformation
    {
        string GetPackageName();

        string GetAppVersion();

        void ShowNewVersionPopup(string appSpecificStoreLink);

        void OpenAppSpecificStoreLink(string appSpecificStoreLink);
    }
}
