/*
 * One source within an aggregator configuration: an id and name, its type as both an id and an
 * optional name, an enable flag, its data items, and free-form string settings. The list and the
 * dictionary have no default and are null until assigned.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Configurations
{
    public class TagSource
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int DataSourceTypeId { get; set; }

        public string? DataSourceType { get; set; }

        public bool Enabled { get; set; }

        public IList<DataItem> DataItems { get; set; }

        public Dictionary<string, string> Settings { get; set; }
    }
}
