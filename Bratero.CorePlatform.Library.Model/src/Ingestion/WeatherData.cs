/*
 * Groups a context point's latitude and longitude with its WeatherMeasures list, which stays null
 * until assigned.
 */
using Bratero.Industrial.Library.Model.Ingestion;

namespace Bratero.CorePlatform.Library.Model.Ingestion;

public class WeatherData
{
    public double Latitude
    {
        get;
        set;
    }

    public double Longitude
    {
        get;
        set;
    }

    public long ContextPointId
    {
        get;
        set;
    }

    public IList<WeatherMeasures> Measures
    {
        get;
        set;
    } = null!;
}
