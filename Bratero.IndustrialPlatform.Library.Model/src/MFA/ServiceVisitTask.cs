/*
 * Groups parent tasks under one context point of a service visit. ContextPointId is nullable, so a
 * group may have no point.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class ServiceVisitTask
    {
        public string VisitAt { get; set; }
        public long? ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public List<ParentTask> ParentTasks { get; set; }

        public string ServiceVisitId { get; set; }
    }
}
