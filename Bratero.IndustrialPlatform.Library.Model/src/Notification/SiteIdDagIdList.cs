/*
 * Pairs a SiteId with a DagId, both set by the constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class SiteIdDagIdList
    {
        public SiteIdDagIdList(long _siteId, long _dagId)
        {
            this.SiteId = _siteId;
            this.DagId = _dagId;
        }

        public long SiteId { get; set; }
        public long DagId { get; set; }
    }
}
