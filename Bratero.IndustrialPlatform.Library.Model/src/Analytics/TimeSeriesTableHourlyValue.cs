namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    /// One hour's value in a measurement's hourly time-series row (MeasurementHourlyValue).
    /// No caller names a member, so none is declared.
    /// </summary>
    public class TimeSeriesTableHourlyValue
    {
    }
}
