/*
 * Ties an advisory to context points such as the data source, site, corporate account and asset.
 * Only cpId and CorporateAccountCpId are non-nullable, so they default to zero.
 */
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class AdvisoryMeta
    {
        public long cpId { get; set; } // Generic context point identity
        public long? DataSourceCpId { get; set; }
        public long? SiteCpId { get; set; }
        public long CorporateAccountCpId { get; set; }
        public long? AssetCpId { get; set; }
        public long? SystemCoId { get; set; }
        public long? DagId { get; set; }
        public AdvisoryMsgMeta? MsgMeta { get; set; }
    }
}
