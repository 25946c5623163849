namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System.Collections.Generic;

    /// <summary>
    /// Entity for MdeSetup
    /// </summary>
    public class MdeSetup
    {
        /// <summary>
        /// Gets or sets the list of Configutration
        /// </summary>
        public List<Configuration> Configurations { get; set; }

        /// <summary>
        /// Gets or sets the list of Sample Location
        /// </summary>
        public List<SampleLocation> SampleLocations { get; set; }

        /// <summary>
        /// To initialize member variables
        /// </summary>
        public MdeSetup()
        {
        }
    }
}
