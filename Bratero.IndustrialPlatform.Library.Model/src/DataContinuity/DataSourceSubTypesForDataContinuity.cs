/*
 * Groups, under a string Id, a list of data source type ids, each paired with its own list of
 * sub-type ids.
 */
namespace Bratero.IndustrialPlatform.Library.Model.DataContinuity;

public class DataSourceSubTypesForDataContinuity
{
    public string Id { get; set; }
    public List<DataSourceTypes> DataSourceTypes { get; set; }
}

public class DataSourceTypes
{
    public int DataSourceTypeId { get; set; }
    public List<int> DataSourceSubTypes { get; set; }
}
