/*
 * Identifies a contextualized event by its advisory identity, context point id and optional
 * subscriber mappings.
 */
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class ContextualizedEventIdentity
    {
        public AdvisoryIdentity? AdvisoryIdentity { get; set; }
        public long ContextPointId { get; set; }
        public AdvisoryContextUserMap? AdvisoryContextUserMap { get; set; }
    }
}
