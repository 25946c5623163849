/*
 * Middle level of the tag configuration: an enable flag and the servers it contains.
 */
namespace Bratero.IndustrialPlatform.Library.Model.CloudIntegration
{
    public class TagGroupings
    {
        public bool IsEnabled { get; set; }

        public List<PIServer> PIServers { get; set; }
    }
}
