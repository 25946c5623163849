namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// Interface to push azure notification services
    /// </summary>
    public interface IAzureNotificationService
    {
        /// <summary>
        /// Registers this device for push notifications under the given email address.
        /// </summary>
        void SendRegistrationToServer(string emailAddress);
    }
}
