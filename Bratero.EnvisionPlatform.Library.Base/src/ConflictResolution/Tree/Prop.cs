/*
 * Base node of the reflection tree that mirrors a type's properties. AddTypes looks at each
 * public, readable instance property and creates the child node that fits its type. Conflict
 * values, conflict lists, plain lists and dictionaries each get their own node, and other class
 * types become PocoProp nodes. Most of those node constructors call AddTypes again for their
 * element or property type, so one call on the root builds the whole tree. Each node's Resolve
 * receives the two values of its own property, which its parent read from the original and the
 * modified object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    /// <summary>
    /// Children are added only while the tree is built; the tree is then shared across all resolves
    /// of its type.
    /// </summary>
    public abstract class Prop
    {
        public abstract bool HasChildren { get; }
        public abstract IList<Prop> Children { get; }
        public abstract bool Resolve(object originalVersion, object modifiedVersion);

        public Prop Parent { get; private set; }
        public PropertyInfo PropertyInfo { get; private set; }
        public virtual string Name => PropertyInfo?.Name;

        /// <summary>
        /// Joins names with dots up to the root. The root's name is empty, so top-level names get
        /// no prefix. Example: root, then list property Tanks, then ItemProp "[]", then property
        /// Level gives "Tanks.[].Level".
        /// </summary>
        public virtual string FullyQualifiedName
        {
            get
            {
                var parentName = Parent.FullyQualifiedName;
                if (string.IsNullOrEmpty(parentName))
                {
                    return Name;
                }
                return parentName + "." + Name;
            }
        }

        protected Prop(Prop parent, PropertyInfo propertyInfo)
        {
            Parent = parent;
            PropertyInfo = propertyInfo;
        }

        protected static void AddTypes(Prop parentProp, System.Type parentType)
        {
            foreach (var prop in parentType.GetRuntimeProperties())
            {
                // A property is skipped if its getter is not public, is static, or the property
                // carries JsonIgnore.
                if (prop.CanRead && prop.GetMethod.IsPublic && !prop.GetMethod.IsStatic &&
                    prop.GetCustomAttribute(typeof (JsonIgnoreAttribute)) == null)
                {
                    var propType = prop.PropertyType.GetTypeInfo();
                    // ImplementedInterfaces does not include the type itself, so an
                    // interface-typed property adds its own type to the list. Only constructed
                    // generic interfaces are kept, because each test below compares generic
                    // definitions.
                    var constructedTypes = (propType.IsInterface ? propType.ImplementedInterfaces.Concat(new[] { prop.PropertyType }) : propType.ImplementedInterfaces).Where(x => x.IsConstructedGenericType).ToArray();
                    // The order of these tests matters. SimpleConflictList<T> also implements
                    // IList<>, so the conflict-list test must come before the plain-list test to
                    // get the right node.
                    var scvType = constructedTypes.FirstOrDefault(x => x.GetGenericTypeDefinition() == typeof(ISimpleConflictValue<>));
                    if (null != scvType)
                    {
                        var scvProp = new SimpleConflictValueProp(parentProp, prop, scvType);
                        parentProp.Children.Add(scvProp);
                        continue;
                    }

                    var sclType = constructedTypes.FirstOrDefault(x => x.GetGenericTypeDefinition() == typeof(ISimpleConflictList<>));
                    if (null != sclType)
                    {
                        var sclProp = new SimpleConflictListProp(parentProp, prop, sclType);
                        parentProp.Children.Add(sclProp);
                        continue;
                    }

                    var listType = constructedTypes.FirstOrDefault(x => x.GetGenericTypeDefinition() == typeof(IList<>));
                    if (null != listType)
                    {
                        var listProp = new PocoListProp(parentProp, prop, listType);
                        parentProp.Children.Add(listProp);
                        continue;
                    }

                    var dictType = constructedTypes.FirstOrDefault(x => x.GetGenericTypeDefinition() == typeof(IDictionary<,>));
                    if (null != dictType)
                    {
                        var dictProp = new PocoDictProp(parentProp, prop, dictType);
                        parentProp.Children.Add(dictProp);
                        continue;
                    }

                    // Any other non-string class gets a recursive node. Value types, strings and
                    // interfaces that matched none of the tests above get no node, so they are not
                    // resolved.
                    if (!propType.IsValueType && propType.IsClass && !propType.IsInterface && typeof(string) != prop.PropertyType)
                    {
                        var pocoProp = new PocoProp(parentProp, prop);
                        parentProp.Children.Add(pocoProp);
                    }
                }
            }
        }
    }
}
