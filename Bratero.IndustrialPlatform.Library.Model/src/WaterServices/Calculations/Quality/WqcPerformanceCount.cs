/*
 * Records the red, yellow and green asset counts for one year and month, a plain row for a monthly
 * trend. Year and month are stored as given, with no range check.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcPerformanceCount
{
    public WqcPerformanceCount()
    {
    }

    public WqcPerformanceCount(int year, int month, int redAssetCount, int yellowAssetCount, int greenAssetCount)
    {
        Year = year;
        Month = month;
        RedAssetCount = redAssetCount;
        YellowAssetCount = yellowAssetCount;
        GreenAssetCount = greenAssetCount;
    }
    public int Year { get; set; }
    public int Month { get; set; }
    public int RedAssetCount { get; set; }
    public int YellowAssetCount { get; set; }
    public int GreenAssetCount { get; set; }
}
