/*
 * Groups sub-tasks under one parent task, keeping a task name alongside a separately stored
 * original name.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class ParentTask
    {
        public string TaskName { get; set; }
        public List<SubTask> SubTasks { get; set; }

        public string OriginalTaskName { get; set; }
    }
}
