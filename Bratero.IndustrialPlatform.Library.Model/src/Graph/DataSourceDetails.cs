namespace Bratero.IndustrialPlatform.Library.Model.Graph;

/// <summary>
/// Datasource details
/// </summary>
public class DataSourceDetails
{
    /// <summary>
    /// (Required) Context point Id of the Data Source
    /// </summary>
    public long ContextPointId { get; set; }

    /// <summary>
    /// (Required) Data source is mapped or not
    /// </summary>
    public bool IsMapped { get; set; }

    /// <summary>
    /// (Required) Data sourse created on
    /// </summary>
    public DateTime CreatedOn { get; set; }

    /// <summary>
    /// (Required) Dag id for data source
    /// </summary>
    public long DagId { get; set; }

    /// <summary>
    /// (Required) Data source name
    /// </summary>
    public string DataSourceName { get; set; } = null!;

    /// <summary>
    /// Needed for deserialization.
    /// </summary>
    public DataSourceDetails()
    { }

    /// <summary>
    /// Sets every required field. IsMapped and DagId have no defaults that carry meaning, so
    /// leaving them out gives false and 0.
    /// </summary>
    public DataSourceDetails(long contextPointId, bool isMapped, DateTime createdOn, long dagId, string dataSourceName)
    {
        ContextPointId = contextPointId;
        IsMapped = isMapped;
        CreatedOn = createdOn;
        DagId = dagId;
        DataSourceName = dataSourceName;
    }
}
