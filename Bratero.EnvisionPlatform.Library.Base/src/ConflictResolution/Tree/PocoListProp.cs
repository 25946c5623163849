/*
 * Node for properties whose type implements IList<T>. Elements are paired by position and each
 * pair goes to the single ItemProp child built from T. Only indices present in both lists are
 * resolved, and a null list counts as empty. For example, with 3 original and 5 modified elements,
 * indices 0 to 2 are compared and 3 and 4 are ignored. The result is true if any pair reported a
 * change.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{ 
    //See existing POCO for object arrays
    internal sealed class PocoListProp : AggregateProp
    {
        private PropertyInfo CountPropertyInfo { get; set; }
        private PropertyInfo ItemPropertyInfo { get; set; }

        public PocoListProp(Prop parent, PropertyInfo propertyInfo, Type interfaceType)
            : base(parent, propertyInfo, "[]")
        {
            // Count is declared on ICollection<T>, not IList<T>, so it is looked up on the
            // collection interface with the same type argument.
            var tICollection = typeof(ICollection<>).GetTypeInfo().MakeGenericType(interfaceType.GenericTypeArguments);
            CountPropertyInfo = tICollection.GetRuntimeProperty("Count");
            ItemPropertyInfo = interfaceType.GetRuntimeProperty("Item");
            var types = interfaceType.GenericTypeArguments;
            Children.Add(new ItemProp(this, propertyInfo, types[0])); // IList<T>
        }

        public override bool Resolve(object originalList, object modifiedList)
        {
            var child = (ItemProp)Children[0];
            var index = new object[] { null };
            // Treating null as 0 makes the loop below run zero times, with no null check needed.
            var originalCount = originalList == null ? 0 : (int)CountPropertyInfo.GetValue(originalList);
            var modifiedCount = modifiedList == null ? 0 : (int)CountPropertyInfo.GetValue(modifiedList);
            var retVal = false;
            for (var i = 0; i < modifiedCount && i < originalCount; i++)
            {
                index[0] = i;
                var oOriginalValue = ItemPropertyInfo.GetValue(originalList, index);
                var oModifiedValue = ItemPropertyInfo.GetValue(modifiedList, index);
                if (child.Resolve(oOriginalValue, oModifiedValue))
                {
                    retVal = true;
                }
            }
            return retVal;
        }
    }
}
