/*
 * Which side a threshold bounds: Minimum is 0, and Maximum is implicitly 1.
 */
namespace Bratero.CorePlatform.Library.Base.Graph
{
    public enum ThresholdType
    {
        Minimum = 0,
        Maximum
    }
}
