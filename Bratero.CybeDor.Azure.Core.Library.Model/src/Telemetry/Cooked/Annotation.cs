using System;
using System.Linq;
using Newtonsoft.Json;
using Bratero.CybeDor.Azure.Core.Library;
using Bratero.CybeDor.Azure.Core.Library.Base.Identity;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// This class is projected from network bytes to generate the annotation JSON data model
    /// </summary>
    public sealed class Annotation
    {
        /// <summary>
        /// Free text of the note; the Annotation(string) constructor sets only this field.
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("createDate")]
        public DateTime? Createdon { get; set; }

        [JsonProperty("appName")]
        public string AppName { get; set; }

        /// <summary>
        /// Optional link to a measurement; null when the note is not tied to one.
        /// </summary>
        [JsonProperty("measId")]
        public long? MeasurementId { get; set; }

        [JsonProperty("userId")]
        public long? UserId { get; set; }

        /// <summary>
        /// Written as the enum name rather than its number because of StringEnumConverter; null
        /// when unset.
        /// </summary>
        [JsonProperty("measUni")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public MeasurementUniverse? MeasurementTypeUniverse { get; set; }

        /// <summary>
        /// Not nullable, so an unset value still serializes as the enum's default name.
        /// </summary>
        [JsonProperty("contextUni")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ContextUniverse ContextUniverse { get; set; }

        [JsonProperty("contextId")]
        public long ContextId { get; set; }

        /// <summary>
        /// When the annotation was created by the user.  This is always used at the file format level
        /// </summary>
        [JsonProperty("annotedate")]
        public DateTime AnnotatedDate { get; set; }

        /// <summary>
        /// Parameterless constructor kept for JSON deserialization; all fields stay at their
        /// defaults.
        /// </summary>
        public Annotation()
        {
        }

        public Annotation(string text)
        {
            Text = text;
        }
    }
}
