/*
 * Holds the one property tree for each type argument T, built in the static constructor from T's
 * properties. As the root, it has no parent and no property.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree
{
    /// <summary>
    /// Builds a static tree of types and properties
    /// </summary>
    internal sealed class RootProp<T> : ParentProp
    {
        public static RootProp<T> Instance { get; private set; }

        static RootProp()
        {
            Instance = new RootProp<T>(typeof(T));
        }

        public override string Name => string.Empty;

        /// <summary>
        /// Empty, so children's fully qualified names start without a dot.
        /// </summary>
        public override string FullyQualifiedName => string.Empty;

        private RootProp(Type t) : base(null, null)
        {
            BuildPropertyMap(t);
        }

        private void BuildPropertyMap(Type t)
        {
            Prop.AddTypes(this, t);
        }
    }
}
