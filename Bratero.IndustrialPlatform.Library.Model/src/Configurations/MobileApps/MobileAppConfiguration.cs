namespace Bratero.IndustrialPlatform.Library.Model.Configurations.MobileApps
{
    /// <summary>
    /// Mobile app configuration details
    /// </summary>
    public class MobileAppConfiguration
    {
        /// <summary>
        /// Application type
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Settings and versions for every os we support
        /// </summary>
        public MobileAppConfigurationSettings MobileAppConfigurationSettings { get; set; }
    }
}
