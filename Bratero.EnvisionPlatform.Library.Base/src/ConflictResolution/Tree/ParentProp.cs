/*
 * Node that owns child nodes. It resolves by reading each child's property from both parent
 * objects and passing the two values to that child. It reports true if any child reported a
 * change.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    internal abstract class ParentProp : Prop
    {
        private readonly List<Prop> mChildren;

        protected ParentProp(Prop parent, PropertyInfo propertyInfo) : base(parent, propertyInfo)
        {
            mChildren = new List<Prop>();
        }

        public override bool HasChildren => mChildren.Count > 0;

        public override IList<Prop> Children => mChildren;

        public override bool Resolve(object originalParent, object modifiedParent)
        {
            // A leaf class with no tracked properties, or a version that is missing, has nothing
            // to merge.
            if (!HasChildren || originalParent == null || modifiedParent == null)
            {
                return false;
            }

            var retVal = false;
            // The loop does not stop at the first change, so every change below this node is still
            // applied.
            foreach (var child in mChildren)
            {
                var oOriginalValue = child.PropertyInfo.GetValue(originalParent);
                var oModifiedValue = child.PropertyInfo.GetValue(modifiedParent);

                if (child.Resolve(oOriginalValue, oModifiedValue))
                {
                    retVal = true;
                }
            }

            return retVal;
        }
    }
}
