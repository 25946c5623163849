/*
 * A key and display value, optionally tied to a parent key; ParentId is 0 when no parent is given.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph;

public class FilterSearch
{
    public long ParentId { get; set; } = 0;

    public long Key { get; set; }

    public string Value { get; set; } = null!;

    public FilterSearch() { }

    public FilterSearch(long parentId, long key, string value)
    {
        ParentId = parentId;
        Key = key;
        Value = value;
    }
}
