/*
 * Holds the Span values for one site and asset together with the asset subtype id; Spans stays
 * null until assigned.
 */
using Bratero.CorePlatform.Library.Entity.Telemetry;

namespace Bratero.CorePlatform.Library.Model.Telemetry
{
    public class MergedManualAutoOfflineAssetDetail
    {
        public long SiteId { get; set; }
        public long AssetId { get; set; }
        public int AssetSubtypeId { get; set; }
        public List<Span> Spans { get; set; }
        public MergedManualAutoOfflineAssetDetail()
        {

        }

    }
}
