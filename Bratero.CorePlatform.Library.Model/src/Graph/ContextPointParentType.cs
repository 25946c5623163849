/*
 * Pairs a context point type and subtype, held by the base, with its parent's type and subtype,
 * which are converted from raw ints into enums.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Aggregation;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class ContextPointParentType : ContextPointTypeSubType
    {
        public ContextPointType? ParentContextPointType { get; set; }
        public ContextPointCommonSubType? ParentContextPointSubType { get; set; }

        public ContextPointParentType()
        { }

        public ContextPointParentType(int contextPointType, int contextPointSubType, int parentContextPointType, int parentContextPointSubType) :
            base(contextPointType, contextPointSubType)
        {
            // An int cast to an enum keeps undefined numbers as they are; with the parameterless
            // constructor both parent values stay null.
            this.ParentContextPointType = (ContextPointType)parentContextPointType;
            this.ParentContextPointSubType = (ContextPointCommonSubType)parentContextPointSubType;
        }
    }
}
