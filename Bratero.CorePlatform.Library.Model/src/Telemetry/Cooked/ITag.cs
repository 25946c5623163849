using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Contract for one tag referenced by an event's input or output list. Only Tag is omitted from
    /// JSON when null. MeasurementInstanceId, IsScaled and IsNotify are non-nullable, so an unset
    /// tag serializes them as 0 and false rather than leaving them out.
    /// </summary>
    public interface ITag
    {
        /// <summary>
        /// Name of a tag
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        string Tag { get; set; }

        /// <summary>
        /// The value of tag
        /// </summary>
        double? Value { get; set; }

        /// <summary>
        /// Measurement instance id
        /// </summary>
        long MeasurementInstanceId { get; set; }

        /// <summary>
        /// The measurement unique Id. Related to alarm event id.
        /// </summary>
        int? MeasureId { get; set; }

        /// <summary>
        /// Stui Id
        /// </summary>
        int? StuiId { get; set; }

        /// <summary>
        /// Stui type id
        /// </summary>
        int? StuiTypeId { get; set; }

        /// <summary>
        /// BBN/unit attached to tag
        /// </summary>
        string U { get; set; }

        /// <summary>
        /// If this tag is scaled to US 
        /// </summary>
        bool IsScaled { get; set; }

        /// <summary>
        /// Trigger tag only populated if tag is configured as NOTIFY in DDS
        /// </summary>
        bool IsNotify { get; set; }
    }
}
