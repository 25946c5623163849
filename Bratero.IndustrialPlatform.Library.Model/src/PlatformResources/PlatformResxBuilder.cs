/*
 * Pairs a resource source, key and value with three flags recording whether the key exists,
 * whether the value exists and whether the entry is a duplicate.
 */
namespace Bratero.IndustrialPlatform.Library.Model.PlatformResources;

public class PlatformResxBuilder
{
    public string Source { get; set; }
    public string Key { get; set; }
    public string Value { get; set; }
    public bool KeyExist { get; set; }
    public bool ValueExist { get; set; }
    public bool IsDuplicate { get; set; }

    public PlatformResxBuilder()
    {

    }

    /// <summary>
    /// Leaves all three flags false.
    /// </summary>
    public PlatformResxBuilder(string source, string key, string value)
    {
        Source = source;
        Key = key;
        Value = value;
    }
}
