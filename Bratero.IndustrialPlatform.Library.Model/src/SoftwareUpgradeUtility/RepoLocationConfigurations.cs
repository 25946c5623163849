/*
 * Holds an id and a list of RepoLocations, each pairing a version string with a location string.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.SoftwareUpgradeUtility
{
    public class RepoLocationConfigurations
    {
        public string id { get; set; }
        public List<RepoLocations> locations { get; set; }
        /// <summary>
        /// Leaves id and locations null until assigned.
        /// </summary>
        public RepoLocationConfigurations() { }
    }

    public class RepoLocations
    {
        public string version { get; set; }
        public string location { get; set; }

        public RepoLocations() { }
        /// <summary>
        /// softwareVersion goes to version, and repoLocation goes to location.
        /// </summary>
        public RepoLocations(string softwareVersion, string repoLocation) {
            this.version = softwareVersion;
            this.location = repoLocation;
        }
    }
}
