/*
 * Maps a controller platform and a technology, both strings, to a list of control loop type names.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig;

public class MultiConfigServerMapNgc
{
    public string ControllerPlatform { get; set; }
    public string ControllerTechnology { get; set; }
    public List<string> ControlLoopTypeName { get; set; }
}
