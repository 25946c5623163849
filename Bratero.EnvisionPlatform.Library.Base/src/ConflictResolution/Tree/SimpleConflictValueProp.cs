using System;
using System.Collections.Generic;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    /// <summary>
    /// A leaf holding an ISimpleConflictValue. The client's value replaces the stored one only when
    /// the client marked it Modify.
    /// </summary>
    internal sealed class SimpleConflictValueProp : Prop
    {
        private static readonly IList<Prop> NoChildren = new Prop[0];

        private PropertyInfo ConflictPropertyInfo { get; set; }
        private PropertyInfo ValuePropertyInfo { get; set; }

        public SimpleConflictValueProp(Prop parent, PropertyInfo propertyInfo, Type scvType)
            : base(parent, propertyInfo)
        {
            ConflictPropertyInfo = scvType.GetRuntimeProperty("Conflict");
            ValuePropertyInfo = scvType.GetRuntimeProperty("Value");
        }

        public override bool HasChildren => false;

        public override IList<Prop> Children => NoChildren;

        /// <summary>
        /// A missing value on either side changes nothing. After a copy the stored value is set
        /// back to None, as an inserted list item is, so it reads as stored.
        /// </summary>
        public override bool Resolve(object originalValue, object modifiedValue)
        {
            if (null == originalValue || null == modifiedValue)
            {
                return false;
            }

            var oConflictType = (ConflictType)ConflictPropertyInfo.GetValue(modifiedValue);
            switch (oConflictType)
            {
                case ConflictType.None:
                    return false;
                case ConflictType.Modify:
                    ValuePropertyInfo.SetValue(originalValue, ValuePropertyInfo.GetValue(modifiedValue));
                    ConflictPropertyInfo.SetValue(originalValue, ConflictType.None);
                    return true;
                default:
                    throw new InvalidOperationException("Invalid ConflictType for SimpleConflictValueProp: " + oConflictType);
            }
        }
    }
}
