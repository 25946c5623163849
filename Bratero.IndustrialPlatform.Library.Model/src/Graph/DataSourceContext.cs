namespace Bratero.IndustrialPlatform.Library.Model.Graph;
/// <summary>
/// Identity and account details of a data source's context point, used to report the device and
/// where it is installed.
/// </summary>
public class DataSourceContext
{
    /// <summary>
    /// Type identifier of context point
    /// </summary>
    public int ContextPointTypeId { get; set; }

    /// <summary>
    /// Subtype identifier of context point
    /// </summary>
    public int ContextPointSubTypeId { get; set; }

    /// <summary>
    /// Identifier of context point
    /// </summary>
    public long ContextPointId { get; set; }

    /// <summary>
    /// Name of context point
    /// </summary>
    public string ContextPointName { get; set; } = null!;

    /// <summary>
    /// Serial number of device
    /// </summary>
    public string SerialNumber { get; set; } = null!;

    /// <summary>
    /// Model number of device
    /// </summary>
    public string ModelNumber { get; set; } = null!;

    /// <summary>
    /// Systems name
    /// </summary>
    public string SystemName { get; set; } = null!;

    /// <summary>
    /// Sold to id of account
    /// </summary>
    public string SoldTo { get; set; } = null!;

    /// <summary>
    /// Ship to id of acount
    /// </summary>
    public string ShipTo { get; set; } = null!;

    public DataSourceContext()
    { }

    /// <summary>
    /// Sets only the type and subtype. The non-nullable strings stay null even though they are
    /// declared non-null.
    /// </summary>
    public DataSourceContext(int contextPointTypeId, int contextPointSubTypeId)
    {
        ContextPointTypeId = contextPointTypeId;
        ContextPointSubTypeId = contextPointSubTypeId;
    }

    /// <summary>
    /// Full form. The argument order here differs from the property order, so callers have to match
    /// parameters by name or by position with care.
    /// </summary>
    public DataSourceContext(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId,
        string serialNumber, string modelNumber, string systemName, string soldTo, string shipTo)
    {
        ContextPointId = contextPointId;
        ContextPointName = contextPointName;
        ContextPointTypeId = contextPointTypeId;
        ContextPointSubTypeId = contextPointSubTypeId;
        SerialNumber = serialNumber;
        ModelNumber = modelNumber;
        SystemName = systemName;
        SoldTo = soldTo;
        ShipTo = shipTo;
    }
}
