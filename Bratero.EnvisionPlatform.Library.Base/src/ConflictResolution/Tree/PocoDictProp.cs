/*
 * Node for properties whose type implements IDictionary<TKey, TValue>, found by reflection on that
 * constructed interface. Its single ItemProp child is built from TValue. Resolve enumerates the
 * keys of the modified dictionary and looks each key up in both dictionaries through TryGetValue.
 * It hands each pair of values to the child node. Keys found in only one dictionary are not
 * resolved, and the result is true if any value pair reported a change.
 */
using System;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    //See existing POCO for object arrays
    internal sealed class PocoDictProp : AggregateProp
    {
        private PropertyInfo ItemPropertyInfo { get; set; }
        private PropertyInfo KeysPropertyInfo { get; set; }
        private MethodInfo TryGetValueMethodInfo { get; set; }

        public PocoDictProp(Prop parent, PropertyInfo propertyInfo, Type interfaceType)
            : base(parent, propertyInfo, "{}")
        {
            ItemPropertyInfo = interfaceType.GetRuntimeProperty("Item");
            KeysPropertyInfo = interfaceType.GetRuntimeProperty("Keys");
            var types = interfaceType.GenericTypeArguments;
            // TryGetValue is declared on IDictionary<,> itself, so a declared-method lookup on the
            // interface finds it.
            TryGetValueMethodInfo = interfaceType.GetTypeInfo().GetDeclaredMethod("TryGetValue");
            // GenericTypeArguments are [TKey, TValue], so index 1 is the value type.
            Children.Add(new ItemProp(this, propertyInfo, types[1])); // IDictionary<TKey, TValue>
        }

        public override bool Resolve(object originalDict, object modifiedDict)
        {
            if (originalDict == null || modifiedDict == null)
            {
                return false;
            }

            var child = (ItemProp)Children[0];
            var keysEnumerator = ((System.Collections.IEnumerable)KeysPropertyInfo.GetValue(modifiedDict)).GetEnumerator();
            var keyArgs = new object[] { null };
            // This buffer is reused for both lookups: slot 0 holds the key and slot 1 receives the
            // out value.
            var tryArgs = new object[] { null, null };
            var retVal = false;
            while (keysEnumerator.MoveNext())
            {
                tryArgs[0] = keyArgs[0] = keysEnumerator.Current;
                // Keys that the original lacks but the modified copy has are skipped.
                if (!(bool)TryGetValueMethodInfo.Invoke(originalDict, tryArgs))
                {
                    continue;
                }
                // The original's value is copied out before the second call overwrites tryArgs[1]
                // with the modified value.
                var oOriginalValue = tryArgs[1];
                var rVal = (bool)TryGetValueMethodInfo.Invoke(modifiedDict, tryArgs);
                if (rVal && child.Resolve(oOriginalValue, tryArgs[1]))
                {
                    retVal = true;
                }
            }
            return retVal;
        }
    }
}
