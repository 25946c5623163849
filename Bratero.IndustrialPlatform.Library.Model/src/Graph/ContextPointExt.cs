/*
 * Extension methods that manage an IContextPoint's Children list: the add methods create the list
 * on first use, and the contains checks match children by ContextPointId.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public static class ContextPointExt
    {
        /// <summary>
        /// Does not check for duplicates, so adding the same child twice stores it twice.
        /// </summary>
        public static void AddChild(this IContextPoint contextPoint, IContextPoint child)
        {
            if (contextPoint.Children == null)
                contextPoint.Children = new List<IContextPoint>();
            contextPoint.Children.Add(child);
        }

        public static void AddChildren(this IContextPoint contextPoint, List<IContextPoint> children)
        {
            if (contextPoint.Children == null)
                contextPoint.Children = new List<IContextPoint>();
            // List.AddRange throws ArgumentNullException if children is null, after an empty
            // Children list may already have been created.
            contextPoint.Children.AddRange(children);
        }

        public static bool ContainsChild(this IContextPoint contextPoint, IContextPoint child)
        {
            return contextPoint.ContainsChild(child.ContextPointId);
        }

        public static bool ContainsChild(this IContextPoint contextPoint, long childId)
        {
            return Contains(contextPoint.Children, childId);
        }
        private static bool Contains(List<IContextPoint> list, long id)
        {
            // A null Children list counts as no match rather than an error.
            return list != null && list.Exists(x => x.ContextPointId == id);
        }
    }
}
