/*
 * Describes a task through the identifiers of its context, the task itself and its instance, plus
 * a completion date and notes.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public interface ITask
    {
        Identifier ContextIdentifier { get; set; }
        DateTime CompletionDate { get; set; }
        string Notes { get; set; }
        Identifier TaskIdentifier { get; set; }
        Identifier TaskInstanceIdentifier { get; set; }
    }
}
