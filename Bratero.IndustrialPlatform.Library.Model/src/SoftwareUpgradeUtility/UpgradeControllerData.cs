/*
 * Describes one upgrade for a controller: its serial number and context point, old and target
 * versions, a manual-override flag, a source identifier, a package name and a RepoLocation.
 */
namespace Bratero.IndustrialPlatform.Library.Model.SoftwareUpgradeUtility
{
    public class UpgradeControllerData
    {
        public string SerialNumber { get; set; }
        public long ContextPointId { get; set; }
        public string OldVersion { get; set; }
        public string TargetVersion { get; set; }
        public bool OverrideManual { get; set; }
        public string SourceIdentifier { get; set; }
        public string PackageName { get; set; }
        public string RepoLocation { get; set; }
        
        public UpgradeControllerData() { }
    }
}
