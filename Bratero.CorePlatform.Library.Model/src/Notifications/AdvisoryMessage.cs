/*
 * Top-level advisory payload: optional identity and metadata blocks, schema version, subscriber
 * id, and free-form key-value properties; every member may be null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class AdvisoryMessage
    {
        public AdvisoryMessageIdent? Ident { get; set; }
        public AdvisoryMeta? Meta { get; set; }
        public string? SchemaVersion { get; set; }
        public long? SubscriberId { get; set; }
        public Dictionary<string, object>? PropertyBag { get; set; }
    }
}
