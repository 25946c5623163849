/*
 * Defines two enums with explicit values: asset categories 0 to 3, and limit outcomes where 2 to 8
 * run from LowLowLow through InLimit (5) to HighHighHigh.
 */
namespace Bratero.IndustrialPlatform.Library.Base.WaterServices.Quality
{
    public enum AssetCategoryType
    {
        Institutional = 0,
        IndustrialLightPressure = 1,
        IndustrialMediumPressure = 2,
        UtilityWithSingleDrum = 3

    }

    public enum PerformanceLimitResult
    {
        NotCalculated = 0,
        NoCalculationNeeded = 1,
        LowLowLow = 2,
        LowLow = 3,
        Low = 4,
        InLimit = 5,
        High = 6,
        HighHigh = 7,
        HighHighHigh = 8,
        NoLimitSet = 9,
        LimitDisabled = 10
    }


}
