/*
 * Node for a nested class-typed property. Its children are built from that property type's own
 * properties, recursively.
 */
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    internal sealed class PocoProp : ParentProp
    {
        public PocoProp(Prop parent, PropertyInfo propertyInfo) : base(parent, propertyInfo)
        {
            Prop.AddTypes(this, propertyInfo.PropertyType);
        }
    }
}
