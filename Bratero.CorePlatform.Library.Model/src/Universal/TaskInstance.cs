/*
 * Records one completed task instance through three Identifier values, a completion date and
 * free-text notes.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using System;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class TaskInstance
    {
        public Identifier ContextIdentifier { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CompletionDate { get; set; }
        public string Notes { get; set; }
        public Identifier TaskIdentifier { get; set; }
        public Identifier TaskInstanceIdentifier { get; set; }
    }
}
