/*
 * Defines the object graph for a weather history response: a root holding a location, a timestamp
 * range, a field list and a list of history entries, with the location in turn holding its
 * bounding points. Property names keep their lowercase-first spelling, so a serializer that
 * matches names exactly binds keys spelled the same way. No reference member has a non-null
 * default: properties marked null! and those without initializers both start null until populated.
 */
namespace Bratero.CorePlatform.Library.Model.Ingestion;

public class WeatherDataResponse
{
    public Location location
    {
        get;
        set;
    }

    public TimestampRange timestampRange
    {
        get;
        set;
    }

    public FieldList fieldList
    {
        get;
        set;
    }

    public List<History> history
    {
        get;
        set;
    } = null!;
}

/// <summary>
/// One nearby point listed under Location.boundingPoints, with its own id, coordinates, grid,
/// distance and elevation.
/// </summary>
public class BoundingPoint
{
    public int onpointId
    {
        get;
        set;
    }

    public double latitude
    {
        get;
        set;
    }

    public double longitude
    {
        get;
        set;
    }

    public string grid
    {
        get;
        set;
    } = null!;

    public double distance
    {
        get;
        set;
    }

    public int elevation
    {
        get;
        set;
    }
}

/// <summary>
/// Describes the queried location; boundingPoints and the string members stay null unless the
/// source supplies them.
/// </summary>
public class Location
{
    public double latitude
    {
        get;
        set;
    }

    public double longitude
    {
        get;
        set;
    }

    public string timezone
    {
        get;
        set;
    } = null!;

    public string countryCode
    {
        get;
        set;
    } = null!;

    public string countryName
    {
        get;
        set;
    } = null!;

    public string subdivCode
    {
        get;
        set;
    } = null!;

    public string subdivName
    {
        get;
        set;
    } = null!;

    public List<BoundingPoint> boundingPoints
    {
        get;
        set;
    } = null!;

    public string grid
    {
        get;
        set;
    } = null!;

    public int elevation
    {
        get;
        set;
    }
}

/// <summary>
/// Holds the start and end of the covered period; both stay at DateTime.MinValue if never set.
/// </summary>
public class TimestampRange
{
    public DateTime timestampStart
    {
        get;
        set;
    }

    public DateTime timestampEnd
    {
        get;
        set;
    }
}

/// <summary>
/// Lists the available weather fields; every member is typed as string, so any numeric use requires
/// parsing first.
/// </summary>
public class Fields
{
    public string cldCvr
    {
        get;
        set;
    } = null!;

    public string dewPt
    {
        get;
        set;
    } = null!;

    public string feelsLike
    {
        get;
        set;
    } = null!;

    public string freezingRainFlag
    {
        get;
        set;
    } = null!;

    public string heatIndex
    {
        get;
        set;
    } = null!;

    public string icePelletsFlag
    {
        get;
        set;
    } = null!;

    public string mslPres
    {
        get;
        set;
    } = null!;

    public string precip
    {
        get;
        set;
    } = null!;

    public string presTend
    {
        get;
        set;
    } = null!;

    public string provisionalFlag
    {
        get;
        set;
    } = null!;

    public string radSolar
    {
        get;
        set;
    } = null!;

    public string rainFlag
    {
        get;
        set;
    } = null!;

    public string relHum
    {
        get;
        set;
    } = null!;

    public string sfcPres
    {
        get;
        set;
    } = null!;

    public string snowFlag
    {
        get;
        set;
    } = null!;

    public string snowfall
    {
        get;
        set;
    } = null!;

    public string spcHum
    {
        get;
        set;
    } = null!;

    public string temp
    {
        get;
        set;
    } = null!;

    public string timestamp
    {
        get;
        set;
    } = null!;

    public string vis
    {
        get;
        set;
    } = null!;

    public string wetBulb
    {
        get;
        set;
    } = null!;

    public string windChill
    {
        get;
        set;
    } = null!;

    public string windDir
    {
        get;
        set;
    } = null!;

    public string windDir100m
    {
        get;
        set;
    } = null!;

    public string windDir80m
    {
        get;
        set;
    } = null!;

    public string windSpd
    {
        get;
        set;
    } = null!;

    public string windSpd100m
    {
        get;
        set;
    } = null!;

    public string windSpd80m
    {
        get;
        set;
    } = null!;
}

/// <summary>
/// Wraps a single Fields object, matching a nested fields key inside the response's fieldList.
/// </summary>
public class FieldList
{
    public Fields fields
    {
        get;
        set;
    }
}

/// <summary>
/// Keeps only timestamp and wetBulb for each history entry; other keys in an entry have no property
/// here and are not bound.
/// </summary>
public class History
{
    public DateTime timestamp
    {
        get;
        set;
    }

    public double wetBulb
    {
        get;
        set;
    }
}
