/*
 * Holds one service category's performance percentage and colour, plus a SortOrder for ordering
 * categories. Only Newtonsoft.Json honours the JsonIgnore on SortOrder; System.Text.Json would
 * still write it.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcPerformanceCategory
{
    public WqcPerformanceCategory()
    {

    }

    public WqcPerformanceCategory(long? serviceCategoryId, string? categoryName, double? performancePercent, string? performanceColor, long sortOrder)
    {
        ServiceCategoryId = serviceCategoryId;
        CategoryName = categoryName;
        PerformancePercent = performancePercent;
        PerformanceColor = performanceColor;
        SortOrder = sortOrder;
    }
    public long? ServiceCategoryId { get; set; }
    public string? CategoryName { get; set; }
    public double? PerformancePercent { get; set; }
    public string? PerformanceColor { get; set; }
    [JsonIgnore]
    public long SortOrder { get; set; }
}
