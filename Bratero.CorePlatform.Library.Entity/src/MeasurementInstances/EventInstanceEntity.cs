using System;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Entity.MeasurementInstances
{
    /// <summary>
    /// An alarm event tied to a context point, with its incoming instance tag and instance number.
    /// </summary>
    public class EventInstanceEntity
    {
        /// <summary>
        /// Gets or Sets Event Instance Identifier
        /// </summary>
        public long EventInstanceId { get; set; }

        /// <summary>
        /// Gets or Sets Event Identifier
        /// </summary>
        public int? EventId { get; set; }

        /// <summary>
        /// Gets or Sets Context Point Identifier
        /// </summary>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets Incoming Instance
        /// </summary>
        public string IncomingInstance { get; set; }

        /// <summary>
        /// Gets or Sets Instance Identifier
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public short? InstanceId { get; set; }

        /// <summary>
        /// Gets or Sets Is Web Alarm Required
        /// </summary>
        public bool? IsWebAlarmRequired { get; set; }

        /// <summary>
        /// Gets or Sets Modified By
        /// </summary>
        public long? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or Sets Modified On
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets the default constructor
        /// </summary>
        public EventInstanceEntity() { }

        /// <summary>
        /// The code argument fills EventId and the tag argument fills IncomingInstance.
        /// </summary>
        public EventInstanceEntity(long eventInstanceId, long contextPointId, int? code, string tag, short? instanceId, DateTime? modifiedOn, bool isWebAlarmRequired)
        {
            EventInstanceId = eventInstanceId;
            ContextPointId = contextPointId;
            EventId = code;
            IncomingInstance = tag;
            InstanceId = instanceId;
            ModifiedOn = modifiedOn;
            // A plain bool is passed in, so records built here never leave IsWebAlarmRequired
            // null.
            IsWebAlarmRequired = isWebAlarmRequired;
        }

        /// <summary>
        /// Sets no context point, so ContextPointId stays 0 and IsWebAlarmRequired stays null; a
        /// null InstanceId is left out of the JSON output.
        /// </summary>
        public EventInstanceEntity(long eventInstanceId, int code, string tag, short instanceId, DateTime modifiedOn)
        {
            EventInstanceId = eventInstanceId;
            EventId = code;
            IncomingInstance = tag;
            InstanceId = instanceId;
            ModifiedOn = modifiedOn;
        }

    }
}
