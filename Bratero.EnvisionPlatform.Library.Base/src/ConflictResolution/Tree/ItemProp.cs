/*
 * Node for the elements of a collection. It takes its collection's marker as its Name, and its
 * children are built from the element type's properties.
 */
using System;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    internal sealed class ItemProp : ParentProp
    {
        private string mName;

        public override string Name
        {
            get { return mName; }
        }

        public ItemProp(AggregateProp parent, PropertyInfo propertyInfo, Type itemType)
            : base(parent, propertyInfo)
        {
            mName = parent.ChildName; // collection, e.g. [], //, {}
            // Children come from itemType, while PropertyInfo stays the collection's property, so
            // resolving starts from element objects that are handed in directly.
            Prop.AddTypes(this, itemType);
        }
    }
}
