/*
 * Pairs a string Id with a list of ActionLogCategoryUnit entries mapped under it.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.TVD
{
    public class ActionLogCategoryUnitMap
    {
        public string Id { get; set; }

        public List<ActionLogCategoryUnit> Mapping { get; set; }
    }
}
