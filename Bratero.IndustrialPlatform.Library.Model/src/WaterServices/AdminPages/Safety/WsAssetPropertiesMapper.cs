/*
 * Carries a context point's type and name together with either its id or its subtype id. The two
 * constructors differ only in the first parameter's type, long for the id and int for the subtype
 * id, so passing an int value picks the subtype overload. The field that is not set stays zero.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsAssetPropertiesMapper
    {
        public long ContextPointId { get; set; }
        public int ContextpointTypeId { get; set; }
        public string ContextPointName { get; set; }
        public int ContextPointSubTypeId { get; set; }

        public WsAssetPropertiesMapper(long contextPointId, int contextpointTypeId, string contextPointName)
        {
            ContextPointId = contextPointId;
            ContextpointTypeId = contextpointTypeId;
            ContextPointName = contextPointName;
        }
        public WsAssetPropertiesMapper(int contextPointSubTypeId, int contextpointTypeId, string contextPointName)
        {
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextpointTypeId = contextpointTypeId;
            ContextPointName = contextPointName;
        }
    }
}
