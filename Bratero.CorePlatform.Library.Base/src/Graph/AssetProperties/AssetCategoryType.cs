/*
 * Lists asset categories as explicit integer codes 0 through 3, with no gaps.
 */
namespace Bratero.CorePlatform.Library.Base.Graph.AssetProperties
{
    public enum AssetCategoryType
    {
        Institutional = 0,
        IndustrialLightPressure = 1,
        IndustrialMediumPressure = 2,
        UtilityWithSingleDrum = 3
    }
}
