/*
 * Models sites subscribed for weather data and the shape of weather history and forecast
 * responses. A SubscriberSites entry gives a context point and its coordinates. WeatherDetails
 * holds a history response: the Location with its bounding grid points, the TimestampRange, a
 * FieldList of text entries per field, and one History row per timestamp. WeatherDetailsForecast
 * has the same location and field list, but uses a string DateRange and one Forecast row per date
 * with average, maximum and minimum values. Members carry no mapping attributes, so they bind to
 * payload keys by their own lower-case spelling.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.WeatherSource
{
    public class SubscriberSites
    {
        public long ContextPointId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>
        /// Parameterless constructor for deserializers and initializers; it leaves the id and
        /// coordinates at 0.
        /// </summary>
        public SubscriberSites() { }
        public SubscriberSites(long contextPointId, double latitude, double longitude)
        {
            this.ContextPointId = contextPointId;
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

    }

    public class WeatherDetails
    {
        /// <summary>
        /// Null until set; none of these four members is initialized here.
        /// </summary>
        public Location location { get; set; }
        public TimestampRange timestampRange { get; set; }
        public FieldList fieldList { get; set; }
        public List<History> history { get; set; }
    }

    /// <summary>
    /// One grid point near the requested location, with its distance and elevation.
    /// </summary>
    public class BoundingPoint
    {
        public int onpointId { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public string grid { get; set; }
        public double distance { get; set; }
        public int elevation { get; set; }
    }

    public class Location
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
        public string timezone { get; set; }
        public string countryCode { get; set; }
        public string countryName { get; set; }
        public string subdivCode { get; set; }
        public string subdivName { get; set; }
        public List<BoundingPoint> boundingPoints { get; set; }
        public string grid { get; set; }
        public int elevation { get; set; }
    }

    public class TimestampRange
    {
        /// <summary>
        /// Both bounds are DateTime values; nothing here checks their order.
        /// </summary>
        public DateTime timestampStart { get; set; }
        public DateTime timestampEnd { get; set; }
    }


    /// <summary>
    /// Every member is a string, while History uses the same names for numbers, flags and a
    /// timestamp.
    /// </summary>
    public class Fields
    {
        public string cldCvr { get; set; }
        public string dewPt { get; set; }
        public string feelsLike { get; set; }
        public string freezingRainFlag { get; set; }
        public string heatIndex { get; set; }
        public string icePelletsFlag { get; set; }
        public string mslPres { get; set; }
        public string precip { get; set; }
        public string presTend { get; set; }
        public string provisionalFlag { get; set; }
        public string radSolar { get; set; }
        public string rainFlag { get; set; }
        public string relHum { get; set; }
        public string sfcPres { get; set; }
        public string snowFlag { get; set; }
        public string snowfall { get; set; }
        public string spcHum { get; set; }
        public string temp { get; set; }
        public string timestamp { get; set; }
        public string vis { get; set; }
        public string wetBulb { get; set; }
        public string windChill { get; set; }
        public string windDir { get; set; }
        public string windDir100m { get; set; }
        public string windDir80m { get; set; }
        public string windSpd { get; set; }
        public string windSpd100m { get; set; }
        public string windSpd80m { get; set; }
    }


    /// <summary>
    /// Wraps a single Fields object under the key fields.
    /// </summary>
    public class FieldList
    {
        public Fields fields { get; set; }
    }

    /// <summary>
    /// One timestamped row of history values. The non-nullable numbers and flags read 0 or false
    /// unless assigned, so only cldCvr, presTend, radSolar and vis can show a missing value as
    /// null.
    /// </summary>
    public class History
    {
        public double? cldCvr { get; set; }
        public double dewPt { get; set; }
        public double feelsLike { get; set; }
        public bool freezingRainFlag { get; set; }
        public double heatIndex { get; set; }
        public bool icePelletsFlag { get; set; }
        public double mslPres { get; set; }
        public double precip { get; set; }
        public double? presTend { get; set; }
        public bool provisionalFlag { get; set; }
        public double? radSolar { get; set; }
        public bool rainFlag { get; set; }
        public double relHum { get; set; }
        public double sfcPres { get; set; }
        public bool snowFlag { get; set; }
        public double snowfall { get; set; }
        public double spcHum { get; set; }
        public double temp { get; set; }
        public DateTime timestamp { get; set; }
        public double? vis { get; set; }
        public double wetBulb { get; set; }
        public double windChill { get; set; }
        public double windDir { get; set; }
        public double windDir100m { get; set; }
        public double windDir80m { get; set; }
        public double windSpd { get; set; }
        public double windSpd100m { get; set; }
        public double windSpd80m { get; set; }
    }

    /// <summary>
    /// A five-value subset of History. It shares its name with the WeatherMeasures type in the
    /// Ingestion namespace, so code that imports both namespaces must qualify it.
    /// </summary>
    public class WeatherMeasures
    {
        /// <summary>
        /// Nullable like History.radSolar; the other four values are 0 unless assigned.
        /// </summary>
        public double? radSolar { get; set; }
        public double windSpd { get; set; }
        public double temp { get; set; }
        public double relHum { get; set; }
        public double precip { get; set; }
    }

    public class WeatherDetailsForecast
    {
        public Location location { get; set; }
        public DateRange dateRange { get; set; }
        public FieldList fieldList { get; set; }
        public List<Forecast> forecast { get; set; }
    }

    /// <summary>
    /// One forecast row per date, mostly as the average, maximum and minimum of each quantity; date
    /// is kept as text while timestampInit is a DateTime.
    /// </summary>
    public class Forecast
    {
        public double cldCvrAvg { get; set; }
        public double cldCvrMax { get; set; }
        public double cldCvrMin { get; set; }
        public string date { get; set; }
        public double dewPtAvg { get; set; }
        public double dewPtMax { get; set; }
        public double dewPtMin { get; set; }
        public double feelsLikeAvg { get; set; }
        public double feelsLikeMax { get; set; }
        public double feelsLikeMin { get; set; }
        public double heatIndexAvg { get; set; }
        public double heatIndexMax { get; set; }
        public double heatIndexMin { get; set; }
        public double mslPresAvg { get; set; }
        public double mslPresMax { get; set; }
        public double mslPresMin { get; set; }
        public double precip { get; set; }
        public double precipProb { get; set; }
        public double radSolarAvg { get; set; }
        public double radSolarMax { get; set; }
        /// <summary>
        /// Typed int while the other radSolar values are double, so it holds only whole numbers.
        /// </summary>
        public int radSolarMin { get; set; }
        public double radSolarTot { get; set; }
        public double relHumAvg { get; set; }
        public double relHumMax { get; set; }
        public double relHumMin { get; set; }
        public double sfcPresAvg { get; set; }
        public double sfcPresMax { get; set; }
        public double sfcPresMin { get; set; }
        public double snowfall { get; set; }
        /// <summary>
        /// An int, while precipProb above is a double.
        /// </summary>
        public int snowfallProb { get; set; }
        public double spcHumAvg { get; set; }
        public double spcHumMax { get; set; }
        public double spcHumMin { get; set; }
        public double tempAvg { get; set; }
        public double tempMax { get; set; }
        public double tempMin { get; set; }
        public DateTime timestampInit { get; set; }
        public double wetBulbAvg { get; set; }
        public double wetBulbMax { get; set; }
        public double wetBulbMin { get; set; }
        public double windChillAvg { get; set; }
        public double windChillMax { get; set; }
        public double windChillMin { get; set; }
        public double windDir100mAvg { get; set; }
        public double windDir80mAvg { get; set; }
        public double windDirAvg { get; set; }
        public double windSpd100mAvg { get; set; }
        public double windSpd100mMax { get; set; }
        public double windSpd100mMin { get; set; }
        public double windSpd80mAvg { get; set; }
        public double windSpd80mMax { get; set; }
        public double windSpd80mMin { get; set; }
        public double windSpdAvg { get; set; }
        public double windSpdMax { get; set; }
        public double windSpdMin { get; set; }
    }

    /// <summary>
    /// Start and end dates are kept as strings, unlike the DateTime bounds in TimestampRange.
    /// </summary>
    public class DateRange
    {
        public string dateStart { get; set; }
        public string dateEnd { get; set; }
    }
}
