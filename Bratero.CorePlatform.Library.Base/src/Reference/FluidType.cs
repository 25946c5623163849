/*
 * Numbered 1 to 8 with no zero member, so a default value names no fluid.
 */
namespace Bratero.CorePlatform.Library.Base.Reference
{
    public enum FluidType
    {
        Water = 1,
        Methanol = 2,
        Ammonia = 3,
        AqueousSolutions = 4,
        LightOrganics = 5,
        MediumOrganics = 6,
        HeavyOrganics = 7,
        Gases = 8
    }
}
