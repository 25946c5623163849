/*
 * Holds a title, a ServiceType value with a separately supplied type name, and a CorpAcctCpId, all
 * set by one constructor.
 */
using Bratero.CorePlatform.Library.Base.WaterServices;

namespace Bratero.IndustrialPlatform.Library.Model.Service
{
    public class AssetAssociatedServices
    {     
        public ServiceType ServiceTypeId { get; set; }
        public string Title { get; set; }
        public string ServiceTypeName { get; set; }
        public long CorpAcctCpId { get; set; }

        /// <summary>
        /// The type name is stored as passed in and is not derived from serviceTypeId, unlike
        /// ServiceEnabled, which builds its name from the enum.
        /// </summary>
        public AssetAssociatedServices(string title, ServiceType serviceTypeId, string serviceTypeName, long corpAcctCpId)
        {
            Title = title;
            ServiceTypeId = serviceTypeId;
            ServiceTypeName = serviceTypeName;
            CorpAcctCpId = corpAcctCpId;
        }
    }
}
