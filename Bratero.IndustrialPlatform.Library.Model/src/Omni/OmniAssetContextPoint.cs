/*
 * Adds nothing to the lite context point entity; the second constructor forwards id, name, type
 * and subtype to the base.
 */
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class OmniAssetContextPoint : ContextPointLiteEntity
    {

        public OmniAssetContextPoint()
        {
        }

        public OmniAssetContextPoint(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId) : 
            base(contextPointId, contextPointName, contextPointTypeId, contextPointSubTypeId)
        {
        }
    }
}
