/*
 * Holds the fields of a software upgrade configuration: the version, repository location, package
 * name, upgrade state, status and failure reason, and a configurator URI.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class SUUConfig
    {
        public string SwVersion { get; set; }

        public string RepoLocation { get; set; }

        public string SwUpgradeState { get; set; }

        public string SwUpgradeStatus { get; set; }

        public string SwUpgradeFailureReason { get; set; }

        public string SwPackageName { get; set; }

        public string RemoteConfiguratorUri { get; set; }
    }
}
