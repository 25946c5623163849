/*
 * Base for collection nodes. It holds the marker ("[]", "{}" or "//") that the collection's single
 * ItemProp child uses as its Name.
 */
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    internal abstract class AggregateProp : ParentProp
    {
        public string ChildName { get; private set; }

        public AggregateProp(Prop parent, PropertyInfo propertyInfo, string childName) : base(parent, propertyInfo)
        {
            ChildName = childName;
        }
    }
}
