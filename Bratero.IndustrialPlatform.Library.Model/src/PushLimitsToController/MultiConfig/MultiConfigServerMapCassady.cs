/*
 * Maps a controller platform name to its control loops, each naming a loop type and listing its
 * input tags.
 */
namespace Bratero.IndustrialPlatform.Library.Model.PushLimitsToController.MultiConfig;

public class MultiConfigServerMapCassady
{
    public string ControllerPlatform { get; set; }
    public List<ControlLoopCassady> ControlLoops { get; set; }
}

public class ControlLoopCassady
{
    public string ControlLoopTypeName { get; set; }
    public List<string> InputTag { get; set; }
}
