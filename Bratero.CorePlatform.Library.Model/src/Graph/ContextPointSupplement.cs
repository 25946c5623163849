/*
 * Extends ContextPointLite with parent details (id, name, type, subtype), DagId, SourceIdentifier
 * and SiteCpId. Most constructors funnel into the eleven-parameter one, which alone calls the base
 * and fills the parent fields, while shorter forms supply null ids and empty strings for what they
 * lack. The dagId overload calls the base directly, and the sourceIdentifier overloads start from
 * the six-parameter form and then overwrite what they carry.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class ContextPointSupplement : ContextPointLite
    {
        public long? ParentId { get; set; }
        public string ParentName { get; set; }
        public ContextPointType ParentType { get; set; }
        /// <summary>
        /// Returns the enum member name; if ParentType was never set it holds the default 0, so
        /// this yields that member's name, or "0" when no member has that value.
        /// </summary>
        public string ParentTypePrettyName
        {
            get
            {
                return this.ParentType.ToString();
            }
        }
        public int? ParentSubTypeId { get; set; }
        public string ParentSubTypeName { get; set; }
        public long? DagId { get; set; }
        public string SourceIdentifier { get; set; }
        /// <summary>
        /// Unlike DagId this is not nullable, so an unset site id reads 0.
        /// </summary>
        public long SiteCpId { get; set; }

        public ContextPointSupplement()
        {
        }

        // Required in cases where no parent or DAG is mapped
        public ContextPointSupplement(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, long? parentId) :
            this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId,
                contextPointSubTypeName, parentId, string.Empty) 
        { }



        /// <summary>
        /// Passes null, null and an empty string for parent type, subtype id and subtype name, so
        /// ParentType keeps its default.
        /// </summary>
        public ContextPointSupplement(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, long? parentId,
            string parentName) : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId,
                contextPointSubTypeId, contextPointSubTypeName, parentId, parentName, null, null, string.Empty)
        { }


        /// <summary>
        /// The one constructor that assigns all four parent fields; every chain except the dagId
        /// overload ends here.
        /// </summary>
        public ContextPointSupplement(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, long? parentId,
            string parentName, int? parentTypeId, int? parentSubTypeId, string parentSubTypeName)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId,
                contextPointSubTypeName)
        {
            ParentId = parentId;
            ParentName = parentName;
            ParentSubTypeId = parentSubTypeId;
            ParentSubTypeName = parentSubTypeName;

            // ParentType itself is not nullable, so a null parentTypeId leaves it at the enum
            // default, while e.g. 3 becomes (ContextPointType)3.
            if (parentTypeId != null)
                ParentType = (ContextPointType)parentTypeId;
        }

        /// <summary>
        /// Goes straight to the base, so ParentName, ParentSubTypeName and SourceIdentifier stay
        /// null here instead of the empty strings that the chained overloads give.
        /// </summary>
        public ContextPointSupplement(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName, long? parentId, long dagId)
            : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId,
                contextPointSubTypeName)
        {
            ParentId = parentId;
            DagId = dagId;
        }

        /// <summary>
        /// Starts from the six-parameter form (null parent id, empty names) and adds only the
        /// source identifier.
        /// </summary>
        public ContextPointSupplement(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, string sourceIdentifier)
            : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId,
                contextPointSubTypeName)
        {
            SourceIdentifier = sourceIdentifier;
        }

        public ContextPointSupplement(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, string sourceIdentifier, long siteCpId)
            : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId,
                contextPointSubTypeName)
        {
            SourceIdentifier = sourceIdentifier;
            SiteCpId = siteCpId;
        }

        /// <summary>
        /// Parent id and name lead the parameter list here; the chain first sets them to null and
        /// empty, then they are overwritten with the given values.
        /// </summary>
        public ContextPointSupplement(long? parentId, string parentName, long contextPointId,
        string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId,
                string contextPointSubTypeName, string sourceIdentifier, long siteCpId) : this(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId,
                        contextPointSubTypeId, contextPointSubTypeName)
        {
            ParentId = parentId;
            ParentName = parentName;
            SourceIdentifier = sourceIdentifier;
            SiteCpId = siteCpId;

        }


        /// <summary>
        /// Base case for the shorter overloads: no parent id and an empty parent name.
        /// </summary>
        public ContextPointSupplement(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName) : this(contextPointId, contextPointName,
                contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, null,
                string.Empty)
        {
        }
    }
}
