using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    /// <summary>
    /// Model to get data from Multi-config server map for Hero
    /// </summary>
    public class MultiConfigServerMapHero
    {
        public string ControllerPlatform { get; set; }
        public List<ControlLoopHero> ControlLoops { get; set; }
    }

    /// <summary>
    /// Control loop to map with controller type
    /// </summary>
    public class ControlLoopHero
    {
        /// <summary>
        /// The type name is the key used to match a loop against the controller's own loop type.
        /// </summary>
        public string ControlLoopTypeName { get; set; }
        /// <summary>
        /// Input tags are listed in the order the loop reads them.
        /// </summary>
        public List<string> InputTag { get; set; }
    }
}
