/*
 * Implements ITask as one completed task, identified by context, task and task instance, with a
 * completion date and notes.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class ParCookedTask : ITask
    {
        public Identifier ContextIdentifier { get; set; }
        public DateTime CompletionDate { get; set; }
        public string Notes { get; set; }
        public Identifier TaskIdentifier { get; set; }
        public Identifier TaskInstanceIdentifier { get; set; }
    }
}
