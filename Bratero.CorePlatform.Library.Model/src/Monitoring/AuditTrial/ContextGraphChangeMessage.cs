/*
 * Describes one context point touched by a context graph change: an optional port id, the context
 * point id and name, type and sub-type ids and names, and source identifier. Every property is
 * nullable, so a message can carry only the parts that are known.
 */
namespace Bratero.CorePlatform.Library.Model.Monitoring.AuditTrial
{
    public class ContextGraphChangeMessage
    {
        /// <summary>
        /// Leaves all properties null; values are then set one by one through the property setters.
        /// </summary>
        public ContextGraphChangeMessage()
        {

        }

        /// <summary>
        /// Assigns each argument to its matching property in the order given; any of them may be
        /// null.
        /// </summary>
        public ContextGraphChangeMessage(long? _portId, long? _contextPointId, string? _contextPointName, int? _contextPointTypeId, int? _contextPointSubTypeId, string? _contextPointTypeName, string? _contextPointSubTypeName, string? _sourceIdentifier)
        {
            PortId = _portId;
            ContextPointId = _contextPointId;
            ContextPointName = _contextPointName;
            ContextPointTypeId = _contextPointTypeId;
            ContextPointSubTypeId = _contextPointSubTypeId;
            ContextPointTypeName = _contextPointTypeName;
            ContextPointSubTypeName = _contextPointSubTypeName;
            SourceIdentifier = _sourceIdentifier;
        }

        public long? PortId { get; set; }  // nullable to account for portId (AssetTreeFull) props being null
        public long? ContextPointId { get; set; }
        public string? ContextPointName { get; set; }
        public int? ContextPointTypeId { get; set; }
        public int? ContextPointSubTypeId { get; set; }
        public string? ContextPointTypeName { get; set; }
        public string? ContextPointSubTypeName { get; set; }
        public string? SourceIdentifier { get; set; }
    }
}
