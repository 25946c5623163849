/*
 * Node for properties whose type implements ISimpleConflictList<T>. It applies the modified copy's
 * pending item changes onto the original list. Reflection handles for Count, the indexer, the
 * item's Conflict, Value and ItemId, and ICollection's Add and Remove are captured once in the
 * constructor. Resolve walks the modified list in order, matches each item to an original item by
 * ItemId, and acts on the item's Conflict. None recurses into the wrapped values, Delete removes
 * the matched original, and Insert appends the modified item itself. Example: original [A, B],
 * modified [A(None), B(Delete), C(Insert)] recurses into A, removes B and appends C with status
 * None, returning true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    //See existing POCO for object arrays
    internal sealed class SimpleConflictListProp : AggregateProp
    {
        private PropertyInfo CountPropertyInfo { get; set; }
        private PropertyInfo ItemPropertyInfo { get; set; }
        private PropertyInfo ConflictPropertyInfo { get; set; }
        private PropertyInfo ValuePropertyInfo { get; set; }
        private PropertyInfo ItemIdPropertyInfo { get; set; }
        private MethodInfo RemoveMethodInfo { get; set; }
        private MethodInfo AddMethodInfo { get; set; }

        public SimpleConflictListProp(Prop parent, PropertyInfo propertyInfo, Type interfaceType)
            : base(parent, propertyInfo, "//")
        {
            CountPropertyInfo = interfaceType.GetRuntimeProperty("Count");
            ItemPropertyInfo = interfaceType.GetRuntimeProperty("Item");
            var types = interfaceType.GenericTypeArguments;
            // Items are read through ISimpleConflictListItem<T>, so their members are looked up on
            // that constructed interface.
            var istype = typeof(ISimpleConflictListItem<>).MakeGenericType(types[0]);
            ConflictPropertyInfo = istype.GetRuntimeProperty("Conflict");
            ValuePropertyInfo = istype.GetRuntimeProperty("Value");
            ItemIdPropertyInfo = istype.GetRuntimeProperty("ItemId");
            // The property's declared type must implement IList<>, or construction throws
            // ArgumentException. Its type argument is the stored item type, not T.
            var tList = PropertyInfo.PropertyType.GetTypeInfo().ImplementedInterfaces.Where(x => x.IsConstructedGenericType).ToArray().FirstOrDefault(x => x.GetGenericTypeDefinition() == typeof(IList<>));
            if (null == tList)
            {
                throw new ArgumentException("Property Type (" + PropertyInfo.PropertyType.FullName + ") does not implement IList<T>.");
            }
            // Add and Remove are declared on ICollection<item>, not on IList<item>, and take the
            // list's item type.
            var tCollection = typeof(ICollection<>).MakeGenericType(tList.GenericTypeArguments);
            RemoveMethodInfo = tCollection.GetRuntimeMethod("Remove", tList.GenericTypeArguments);
            AddMethodInfo = tCollection.GetRuntimeMethod("Add", tList.GenericTypeArguments);
            // Built from T, so the item node's children describe the wrapped value rather than the
            // wrapper.
            Children.Add(new ItemProp(this, propertyInfo, types[0])); // IList<T> or T[]
        }

        /// <summary>
        /// Linear scan of the first count items, comparing ItemId. Null items are skipped, and null
        /// is returned when nothing matches.
        /// </summary>
        private object FindItem(object list, int count, ref Guid matchItemId)
        {
            var args = new object[] { null };
            for (var i = 0; i < count; i++)
            {
                args[0] = i;
                var item = ItemPropertyInfo.GetValue(list, args);
                if (null != item && (Guid)ItemIdPropertyInfo.GetValue(item) == matchItemId)
                {
                    return item;
                }
            }
            return null;
        }

        public override bool Resolve(object originalList, object modifiedList)
        {
            if (null == originalList || null == modifiedList)
            {
                return false;
            }

            var child = (ItemProp)Children[0];
            var index = new object[] { null };
            // originalCount is read before any Add or Remove, so the searches only look at items
            // that were stored before this call.
            var originalCount = (int)CountPropertyInfo.GetValue(originalList);
            var modifiedCount = (int)CountPropertyInfo.GetValue(modifiedList);
            var retVal = false;
            // Items are handled in the modified list's order; the modified list itself only has
            // item statuses changed.
            for (var i = 0; i < modifiedCount; i++)
            {
                index[0] = i;
                var oModifiedValue = ItemPropertyInfo.GetValue(modifiedList, index);
                var itmId = (Guid)ItemIdPropertyInfo.GetValue(oModifiedValue);
                var oOriginalValue = FindItem(originalList, originalCount, ref itmId);
                var oConflictType = (ConflictType)ConflictPropertyInfo.GetValue(oModifiedValue);
                switch (oConflictType)
                {
                    case ConflictType.None:
                        // The item node describes the wrapped value, so both items are unwrapped.
                        if (child.Resolve(ValuePropertyInfo.GetValue(oOriginalValue), ValuePropertyInfo.GetValue(oModifiedValue)))
                        {
                            retVal = true;
                        }
                        break;
                    case ConflictType.Delete:
                        // If no stored item has this id, null is passed to Remove, and the result
                        // is still reported as a change.
                        // A removed stored item shortens the part of the list that the searches
                        // look at, so later searches stay inside the list.
                        if ((bool)RemoveMethodInfo.Invoke(originalList, new object[] { oOriginalValue }))
                        {
                            originalCount--;
                        }
                        // Every Delete item counts as a change, whether or not Remove found an
                        // item.
                        retVal = true;
                        break;
                    case ConflictType.Insert:
                        // A stored item that already has this ItemId makes the insert a duplicate,
                        // and it is thrown instead of added.
                        oOriginalValue = FindItem(originalList, originalCount, ref itmId); // null
                        if (null != oOriginalValue)
                        {
                            throw new InvalidOperationException("Duplicate Guid detected: " + itmId);
                        }
                        // The same instance is appended to the original list, so clearing its
                        // status here also marks it as stored there.
                        ConflictPropertyInfo.SetValue(oModifiedValue, ConflictType.None); // Update original
                        // The new item lands past originalCount, so later searches in this call do
                        // not see it.
                        AddMethodInfo.Invoke(originalList, new object[] { oModifiedValue });
                        retVal = true;
                        break;
                    // Any status other than None, Delete or Insert throws.
                    default:
                        throw new InvalidOperationException("Invalid ConflictType for SimpleConflictValueProp: " + oConflictType);
                }
            }
            return retVal;
        }
    }
}
