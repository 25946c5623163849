/*
 * Groups category units under a string Id; both properties stay null until assigned.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class ActionLogCategoryUnitMap
    {
        public ActionLogCategoryUnitMap() { }

        public string Id { get; set; }

        public List<ActionLogCategoryUnit> Mapping { get; set; }
    }
}
