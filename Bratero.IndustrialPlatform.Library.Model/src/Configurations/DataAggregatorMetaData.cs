/*
 * Attaches a list of key and value pairs to an id. The list property is named metadata in
 * lowercase, and serializers that use property names see it that way.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class DataAggregatorMetaData
    {
        public string Id { get; set; }

        public List<Metadata> metadata { get; set; }
    }

    public class Metadata
    {
        public string Key { get;set; }

        public string Value { get; set; }
    }
}
