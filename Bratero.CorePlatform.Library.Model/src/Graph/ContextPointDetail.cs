/*
 * Flat carrier for a context point's id, name, type and subtype, optionally with CorpAcctCpId,
 * CorpAcctName and an IsNew flag; it does not inherit from the entity. Each constructor sets only
 * the properties it takes, leaving the rest at 0, null or false.
 */
using Bratero.CorePlatform.Library.Entity.Graph;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class ContextPointDetail
    {
        public string ContextPointName { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public long CorpAcctCpId { get; set; }
        public string CorpAcctName { get; set; }

        public ContextPointDetail()
        {
        }

        public ContextPointDetail(long contextPointId)
        {
            ContextPointId = contextPointId;
        }

        public ContextPointDetail(long contextPointId, int isNew)
        {
            ContextPointId = contextPointId;
            // Any positive value counts as new: 1 → true, while 0 or -1 → false.
            IsNew = isNew > 0 ? true : false;
        }

        /// <summary>
        /// Declared among the constructors but an ordinary auto property; every overload except the
        /// parameterless one sets it.
        /// </summary>
        public long ContextPointId { get; set; }
        public bool IsNew { get; set; }

        public ContextPointDetail(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }

        public ContextPointDetail(long contextPointId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId, long corpAcctCpId, string corpAcctName)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            CorpAcctCpId = corpAcctCpId;
            CorpAcctName = corpAcctName;
        }
    }
}
