namespace Bratero.IndustrialPlatform.Library.Model.Graph;

/// <summary>
/// Total count of Data Sources. By adapter and SubType
/// </summary>
public class DataSourceCount
{
    /// <summary>
    /// Data Source Name
    /// </summary>
    public string DataSourceName { get; set; } = null!;

    /// <summary>
    /// Data Source Short Name
    /// </summary>
    public string DataSourceShortName { get; set; }

    /// <summary>
    /// Total Mapped and Unmapped
    /// </summary>
    public int TotalMappedAndUnmapped { get; set; }

    /// <summary>
    /// Total Unmapped after adding in last 60 days
    /// </summary>
    public int TotalUnmappedAddedInLast60Days { get; set; }

    /// <summary>
    /// Needed for deserialization.
    /// </summary>
    public DataSourceCount()
    { }

    /// <summary>
    /// The first argument goes to TotalMappedAndUnmapped even though it is named totalUnmapped.
    /// Callers should pass the combined total. DataSourceName is not set and stays null.
    /// </summary>
    public DataSourceCount(int totalUnmapped, int totalUnmappedAddedInLast60Days)
    {
        TotalMappedAndUnmapped = totalUnmapped;
        TotalUnmappedAddedInLast60Days = totalUnmappedAddedInLast60Days;
    }
}
