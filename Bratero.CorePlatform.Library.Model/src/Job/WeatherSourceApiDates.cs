namespace Bratero.CorePlatform.Library.Model.Job;

/// <summary>
/// Define from and to date for the weather api call
/// </summary>
public class WeatherSourceApiDates
{
    public WeatherSourceApiDates()
    {
    }

    /// <summary>
    /// Stores the dates as given. Their order is not checked here.
    /// </summary>
    public WeatherSourceApiDates(DateTime fromDate, DateTime toDate)
    {
        FromDate = fromDate;
        ToDate = toDate;
    }

    public DateTime FromDate { get; set; }

    public DateTime ToDate { get; set; }
}
