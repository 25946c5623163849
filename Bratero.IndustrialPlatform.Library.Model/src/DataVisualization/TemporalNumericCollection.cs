namespace Bratero.IndustrialPlatform.Library.Model.DataVisualization;

/// <summary>
/// Model (POCO object) for Time Range Data Download Xtab.
/// </summary>
public class TimeRangeDataDownloadXtab
{
    /// <summary>
    /// Maps a key to its time series rows for the export. It is null after the parameterless
    /// constructor.
    /// </summary>
    public IDictionary<string, List<TimeRangeDownloadXtabSet>>? Exceldata { get; set; }

    public TimeRangeDataDownloadXtab()
    { }

    public TimeRangeDataDownloadXtab(IDictionary<string, List<TimeRangeDownloadXtabSet>> exceldata)
    {
        // The dictionary is stored as given, not copied.
        Exceldata = exceldata;
    }
}

/// <summary>
/// Model (POCO object) for Download Xtab Set.
/// </summary>
public class TimeRangeDownloadXtabSet
{
    public DateTime MeasurementInstanceDateTime { get; set; }
    /// <summary>
    /// Null means there is no value at that time.
    /// </summary>
    public double? MeasurementInstanceIdValue { get; set; }

    public TimeRangeDownloadXtabSet()
    { }

    public TimeRangeDownloadXtabSet(DateTime measurementInstanceDateTime, double? measurementInstanceIdValue)
    {
        MeasurementInstanceDateTime = measurementInstanceDateTime;
        MeasurementInstanceIdValue = measurementInstanceIdValue;
    }
}
