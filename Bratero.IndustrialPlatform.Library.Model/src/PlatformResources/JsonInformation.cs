/*
 * Describes where key/value pairs are read from: table, source, key and value columns, a filter
 * and an update flag; EnumJsonData names an enum instead.
 */
namespace Bratero.IndustrialPlatform.Library.Model.PlatformResources;

public class EnumJsonData
{
    public string EnumFullName { get; set; }
}
public class JsonInformation
{
    public string TableName { get; set; }
    /// <summary>
    /// A new instance reads "SQL" until a caller or deserializer assigns another value.
    /// </summary>
    public string SourceName { get; set; } = "SQL";
    public string KeyColumn { get; set; }
    public string ValueColumn { get; set; }
    public string FilterCriteria { get; set; }
    public bool Update { get; set; }

}
