using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the asset port detail
    /// </summary>
    public class AssetPortDetail : ContextPointLiteEntity
    {
      /// <summary>
      /// AssetPortDetail
      /// </summary>
        public AssetPortDetail()
        {
        }
      
        /// <summary>
        /// AssetPortDetail
        /// </summary>
        /// <param name="contextPointId"></param>
        /// <param name="contextPointName"></param>
        /// <param name="contextPointTypeId"></param>
        /// <param name="contextPointSubTypeId"></param>
        public AssetPortDetail(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId) : base(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId)
        {
        }
    }
}
