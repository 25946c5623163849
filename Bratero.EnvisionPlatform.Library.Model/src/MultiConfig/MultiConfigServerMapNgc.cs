using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Model to get data from Multi-config server map for NGC
    /// </summary>
    public class MultiConfigServerMapNgc
    {
        public string ControllerPlatform { get; set; }
        public string ControllerTechnology { get; set; }
        /// <summary>
        /// This map lists only loop type names per platform and technology, with no tag detail.
        /// </summary>
        public List<string> ControlLoopTypeName { get; set; }
    }
}
