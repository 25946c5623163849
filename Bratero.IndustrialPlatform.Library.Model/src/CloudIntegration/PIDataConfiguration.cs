/*
 * Root of a nested tag configuration for one site and account. It holds tag groupings, each
 * grouping holds servers, and each server holds tags, with an enable flag at every level.
 */
namespace Bratero.IndustrialPlatform.Library.Model.CloudIntegration
{
    public class PIDataConfiguration
    {
        public Guid Id { get; set; }

        public bool IsEnabled { get; set; }

        public string SourceIdentifier { get; set; }

        public string AccountId { get; set; }

        public string UpdateFrequency { get; set; }

        public long SiteId { get; set; }

        public List<TagGroupings> TagGroupings { get; set; }
    }
}
