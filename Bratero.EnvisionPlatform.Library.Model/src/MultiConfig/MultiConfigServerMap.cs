/*
 * Holds a list of ControllerModel entries as its only data.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class MultiConfigServerMap
    {
        public List<ControllerModel> ControllerModel { get; set; }
    }
}
