namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// Interface to implement Opening Share option.
    /// </summary>
    public interface IShareController
    {
        /// <summary>
        /// Method to Opening App from Other app.
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="message"></param>
        /// <param name="screenshotPath"></param>
        void OpenAppwithShareClient(string subject, string message, string screenshotPath);
    }
}
