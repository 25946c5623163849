/*
 * Wraps a list of tasks typed by the ITask interface.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class Tasks
    {
        public IList<ITask> TaskValues { get; set; }
    }
}
