/*
 * Stamps an advisory with its event identity and a time, keeping the DateTimeKind stored beside
 * the TimeStamp.
 */
using System;
using System.Text.Json.Serialization;

namespace Bratero.CorePlatform.Library.Model.Notifications
{
    public class AdvisoryMessageIdent
    {
        public ContextualizedEventIdentity? ContextualisedEventIdentity { get; set; }
        public DateTime TimeStamp { get; set; }
        public DateTimeKind DateTimeKind { get; set; }
    }
}
