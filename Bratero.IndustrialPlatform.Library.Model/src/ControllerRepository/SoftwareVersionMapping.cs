/*
 * Links an application, business and hardware type to a software version, repository location and
 * URI.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ControllerRepository
{
    public class SoftwareVersionMapping
    {
        public string? ApplicationType { get; set; }
        public string? RepoLocation { get; set; }
        public string? BusinessType { get; set; }
        public string? HardwareType { get; set; }
        public string? Version { get; set; }
        public string? RhmiUri { get; set; }
        /// <summary>
        /// Parameter order differs from property order. The repository location is the fourth
        /// argument, after the hardware type, so callers must pass positions accordingly.
        /// </summary>
        public SoftwareVersionMapping(string appType, string bizType, string hwType, string repoLocation, string version,string rhmiuri)
        {
            ApplicationType = appType;
            RepoLocation = repoLocation;
            BusinessType = bizType;
            HardwareType = hwType;
            Version = version;
            RhmiUri = rhmiuri;
        }
    }
}
