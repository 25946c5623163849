/*
 * Holds a context point's id, name, status, type and subtype, plus string forms of the status and
 * type enums. Each constructor applies the same name rule. When the type id equals
 * DIVISIONAL_ACCOUNTS_TYPE and the subtype id equals DAG_SUBTYPE, the passed name is parsed into
 * DivisionalAccountGroupType and replaced by the text GetDescription returns for that value.
 * Otherwise the name is stored as passed. The constructors differ only in which of the other
 * fields they fill.
 */
#nullable enable

using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.CorePlatform.Library.Entity.Graph
{
    public class ContextPointLiteEntity
    {
        const int DAG_SUBTYPE = 3;
        const int DIVISIONAL_ACCOUNTS_TYPE = 6000;
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
         
        public ContextPointStatusType ContextPointStatusType { get; set; }
        /// <summary>
        /// Both pretty names are computed from the enums on each read; an id cast in with no named
        /// member shows as its number.
        /// </summary>
        public string ContextPointStatusTypePrettyName { get { return ContextPointStatusType.ToString(); } }

        public ContextPointType ContextPointType { get; set; }
        public string ContextPointTypePrettyName { get { return ContextPointType.ToString(); } }

        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public ContextPointLiteEntity()
        {
        }
        public ContextPointLiteEntity(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName)
        {
            ContextPointId = contextPointId;
            // Both ids must match. For example, type 6000 with subtype 3 takes the description
            // path, while type 6000 with subtype 2 keeps the raw name.
            if (contextPointTypeId == DIVISIONAL_ACCOUNTS_TYPE && contextPointSubTypeId== DAG_SUBTYPE)
            {
                // Case-insensitive parse whose success flag is ignored. A null or unmatched name
                // leaves the value at the enum's zero value, so the stored name becomes that
                // value's description rather than the passed text.
                Enum.TryParse(contextPointName, true, out DivisionalAccountGroupType divisionalAccountGroupType);
                ContextPointName = Library.Base.Extensions.EnumDescripions.GetDescription(divisionalAccountGroupType).ToString();
            }
            else
            {
                ContextPointName = contextPointName;
            }
            // Plain casts: ids outside the defined members are stored unchanged.
            ContextPointStatusType = (ContextPointStatusType)contextPointStatusTypeId;
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
        }

        /// <summary>
        /// Leaves ContextPointStatusType at its zero value and ContextPointSubTypeName null.
        /// </summary>
        public ContextPointLiteEntity(long contextPointId, string contextPointName,int contextPointTypeId,int contextPointSubTypeId)
        {
            ContextPointId = contextPointId;
            if (contextPointTypeId == DIVISIONAL_ACCOUNTS_TYPE && contextPointSubTypeId == DAG_SUBTYPE)
            {
                Enum.TryParse(contextPointName, true, out DivisionalAccountGroupType divisionalAccountGroupType);
                ContextPointName = Library.Base.Extensions.EnumDescripions.GetDescription(divisionalAccountGroupType).ToString();
            }
            else
            {
                ContextPointName = contextPointName;
            }


            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
        }
        /// <summary>
        /// Leaves ContextPointId at 0 and ContextPointSubTypeName null. Setting the enums before
        /// the name does not affect the rule, since the check reads the parameters, not the
        /// properties.
        /// </summary>
        public ContextPointLiteEntity(int contextPointTypeId, int contextPointSubTypeId, int contextPointStatusTypeId, string contextPointName)
        {
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;         
            ContextPointStatusType = (ContextPointStatusType)contextPointStatusTypeId;
            if (contextPointTypeId == DIVISIONAL_ACCOUNTS_TYPE && contextPointSubTypeId == DAG_SUBTYPE)
            {
                Enum.TryParse(contextPointName, true, out DivisionalAccountGroupType divisionalAccountGroupType);
                ContextPointName = Library.Base.Extensions.EnumDescripions.GetDescription(divisionalAccountGroupType).ToString();
            }
            else
            {
                ContextPointName = contextPointName;
            }
        }

    }
}
