/*
 * Holds one measurement's id, name, performance value, optional trend date and data source. The
 * four constructors cover the combinations of with or without a date and with or without a source.
 * Overloads without a date leave TrendDate at DateTime.MinValue, and overloads without a source
 * leave Datasource null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality;

public class WqcMeasurement
{
    public WqcMeasurement()
    {
    }
    public WqcMeasurement(long? measurementId, string? measurementName, DateTime trendDate, double? measurementPerformance, string? datasource)
    {
        MeasurementId = measurementId;
        MeasurementName = measurementName;
        TrendDate = trendDate;
        MeasurementPerformance = measurementPerformance;
        Datasource = datasource;
    }
    public WqcMeasurement(long? measurementId, string? measurementName, double? measurementPerformance)
    {
        MeasurementId = measurementId;
        MeasurementName = measurementName;
        MeasurementPerformance = measurementPerformance;
    }
    public WqcMeasurement(long? measurementId, string? measurementName, DateTime trendDate, double? measurementPerformance)
    {
        MeasurementId = measurementId;
        MeasurementName = measurementName;
        TrendDate = trendDate;
        MeasurementPerformance = measurementPerformance;
    }
    /// <summary>
    /// The four-argument overloads differ by the third parameter: a DateTime selects the trend-date
    /// overload, and a double? with a trailing string selects this one.
    /// </summary>
    public WqcMeasurement(long? measurementId, string? measurementName, double? measurementPerformance, string? datasource)
    {
        MeasurementId = measurementId;
        MeasurementName = measurementName;
        MeasurementPerformance = measurementPerformance;
        Datasource = datasource;
    }

    public long? MeasurementId { get; set; }
    public string? MeasurementName { get; set; }
    /// <summary>
    /// Not nullable, so an absent date shows up as DateTime.MinValue rather than null. Compare
    /// against MinValue to detect it.
    /// </summary>
    public DateTime TrendDate { get; set;}
    public double? MeasurementPerformance { get; set; }
    public string? Datasource { get; set; }
}
