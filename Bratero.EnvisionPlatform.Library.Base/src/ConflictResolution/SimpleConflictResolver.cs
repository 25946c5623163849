/*
 * Entry point for merging two versions of an object of type T. Both versions must be non-null and
 * are passed to a property tree that is built once for each T. The tree walks the matching
 * properties of both versions and applies the pending conflict-list changes from the modified
 * version onto the original. It returns true when any node reports a change.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution.Tree;
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Base.ConflictResolution
{
    public class SimpleConflictResolver<T>
    {
        private static readonly char[] Dot = new char[]{'.'};
        /// <summary>
        /// Shared by all resolvers of the same T. The static constructor fills it once, from the
        /// tree that RootProp builds for T.
        /// </summary>
        private static RootProp<T> PropertyTree { get; set; }

        static SimpleConflictResolver()
        {
            PropertyTree = RootProp<T>.Instance;
        }

        private object OriginalVersion { get; set; }
        private object ModifiedVersion { get; set; }
        private KeyValuePair<string, object> LastOriginalParent { get; set; }
        private KeyValuePair<string, object> LastModifiedParent { get; set; }

        /// <summary>
        /// A null argument throws ArgumentNullException before any part of the tree is visited.
        /// </summary>
        public bool Resolve(object originalVersion, object modifiedVersion)
        {
            if(null == originalVersion)
            {
                throw new ArgumentNullException(nameof(originalVersion));
            }

            if(null == modifiedVersion)
            {
                throw new ArgumentNullException(nameof(modifiedVersion));
            }

            return PropertyTree.Resolve(originalVersion, modifiedVersion);
        }
    }
}
