/*
 * Holds one summarised weather record for a context point at a given time, with location and
 * per-quantity minimum, average, maximum and total figures as doubles. Every member is a value
 * type that defaults to zero, so a missing reading and a true zero look the same.
 */
namespace Bratero.CorePlatform.Library.Model.Ingestion;

public class WeatherDetails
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

    /// <summary>
    /// relHumMax, dewPtAvg, mslPresAvg and precip sit apart from the related members declared
    /// below, but they are ordinary members of the same record.
    /// </summary>
    public double relHumMax
    {
        get;
        set;
    }

    public double dewPtAvg
    {
        get;
        set;
    }

    public double mslPresAvg
    {
        get;
        set;
    }

    public double precip
    {
        get;
        set;
    }

    /// <summary>
    /// This is distinct from windSpdMax further down. C# names are case-sensitive, so these are two
    /// separate properties, and setting one leaves the other unchanged.
    /// </summary>
    public double windspdmax
    {
        get;
        set;
    }

    /// <summary>
    /// TimeStamp uses Pascal case, unlike most members here; a serializer that matches names
    /// exactly needs the same spelling.
    /// </summary>
    public DateTime TimeStamp
    {
        get;
        set;
    }

    public long ContextPointId
    {
        get;
        set;
    }
    public double dewPtMin { get; set; }
    public double dewPtMax { get; set; }
    public double feelsLikeMin { get; set; }
    public double feelsLikeAvg { get; set; }
    public double feelsLikeMax { get; set; }
    public double heatIndexMin { get; set; }
    public double heatIndexAvg { get; set; }
    public double heatIndexMax { get; set; }
    public double mslPresMin { get; set; }
    public double mslPresMax { get; set; }
    public double presTendMin { get; set; }
    public double presTendAvg { get; set; }
    public double presTendMax { get; set; }
    public double radSolarMin { get; set; }
    public double radSolarAvg { get; set; }
    public double radSolarMax { get; set; }
    public double radSolarTot { get; set; }
    public double relHumMin { get; set; }
    public double relHumAvg { get; set; }
    public double sfcPresMin { get; set; }
    public double sfcPresAvg { get; set; }
    public double sfcPresMax { get; set; }
    public double snowDepth { get; set; }
    public double snowfall { get; set; }
    public double spcHumMin { get; set; }
    public double spcHumAvg { get; set; }
    public double spcHumMax { get; set; }
    public double tempMin { get; set; }
    public double tempAvg { get; set; }
    public double tempMax { get; set; }
    public double windChillMin { get; set; }
    public double windChillAvg { get; set; }
    public double windChillMax { get; set; }
    public double windDirAvg { get; set; }
    public double windDir80mAvg { get; set; }
    public double windDir100mAvg { get; set; }
    public double windSpdMin { get; set; }
    public double windSpdAvg { get; set; }
    public double windSpdMax { get; set; }
    public double windSpd80mMin { get; set; }
    public double windSpd80mAvg { get; set; }
    public double windSpd80mMax { get; set; }
    public double windSpd100mMin { get; set; }
    public double windSpd100mAvg { get; set; }
    public double windSpd100mMax { get; set; }
    public double wetBulbMin { get; set; }
    public double wetBulbAvg { get; set; }
    public double wetBulbMax { get; set; }
}
