/*
 * Holds a context point's type id and name plus either its id or its subtype id; whichever of
 * those two the chosen constructor skips stays zero.
 */
namespace Bratero.CorePlatform.Library.Model.Graph.AssetProperties
{
    public class AssetPropertiesMapper
    {
        public long ContextPointId { get; set; }
        public int ContextpointTypeId { get; set; }
        public string ContextPointName { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public AssetPropertiesMapper(long contextPointId, int contextpointTypeId, string contextPointName)
        {
            ContextPointId = contextPointId;
            ContextpointTypeId = contextpointTypeId;
            ContextPointName = contextPointName;
        }
        /// <summary>
        /// An int first argument binds to this overload rather than the long one, so pass a long to
        /// set ContextPointId instead of ContextPointSubTypeId.
        /// </summary>
        public AssetPropertiesMapper(int contextPointSubTypeId, int contextpointTypeId, string contextPointName)
        {
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextpointTypeId = contextpointTypeId;
            ContextPointName = contextPointName;
        }
    }
}
