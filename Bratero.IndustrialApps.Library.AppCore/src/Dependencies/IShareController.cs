namespace Bratero.IndustrialApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// Platform service that hands a message (and an optional attachment) to the share/email client.
    /// </summary>
    public interface IShareController
    {
        void OpenAppwithShareClient(string subject, string message, string screenshotPath);
    }
}
