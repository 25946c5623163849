/*
 * Light context point model over ContextPointLiteEntity that adds one JSON-ignored resource name;
 * the constructors either set id and name directly or pass status, type and subtype to the entity.
 */
using Newtonsoft.Json;
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class ContextPointLite : ContextPointLiteEntity
    {
        /// <summary>
        /// Json.NET neither writes nor reads this, and no constructor here sets it.
        /// </summary>
        [JsonIgnore]
        public string ContextPointSubTypeResourceName { get; set; }

        public ContextPointLite()
        {

        }

        public ContextPointLite(long contextPointId, string contextPointName)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
        }

        public ContextPointLite(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName): base(contextPointId,
            contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName)
        {
        }

    }
}
