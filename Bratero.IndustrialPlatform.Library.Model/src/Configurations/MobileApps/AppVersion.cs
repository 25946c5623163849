namespace Bratero.IndustrialPlatform.Library.Model.Configurations.MobileApps
{
    /// <summary>
    /// Application version details
    /// </summary>
    public class AppVersion
    {
        /// <summary>
        /// version of the app thats in the play store / app store
        /// </summary>
        public string CurrentStoreVersion { get; set; }

        /// <summary>
        /// version of the app minimum version required to run the app
        /// </summary>
        public string MinimumRequiredVersion { get; set; }
    }
}
