using Bratero.CorePlatform.Library.Base.Notifications;

namespace Bratero.IndustrialPlatform.Library.Model.Configurations.MobileApps
{ 
    /// <summary>
    /// Package id, app type and settings for one mobile application.
    /// </summary>
    public class MobileAppConfigurationSettings
    {
        /// <summary>
        /// Application package/bundle Id  
        /// </summary>
        public string PackageIdentifier { get; set; }

        /// <summary>
        /// Application type
        /// </summary>
        public ApplicationType ApplicationType { get; set; }

        /// <summary>
        /// Settings for every os we support
        /// </summary>
        public AppSettings AppSettings { get; set; }
    }
}
