/*
 * TubeSide is 0, so an unset value means the tube side.
 */
namespace Bratero.CorePlatform.Library.Base.Reference
{
    public enum WaterSideType
    {
        TubeSide=0,
        ShellSide =1
    }
}
