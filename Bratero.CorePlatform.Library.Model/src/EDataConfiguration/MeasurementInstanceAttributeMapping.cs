using Bratero.CorePlatform.Library.Base.Measurement;

namespace Bratero.CorePlatform.Library.Model.EDataConfiguration
{
    /// <summary>
    /// Attribute map of measurement instance.
    /// </summary>
    public class MeasurementInstanceAttributeMapping
    {
        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public int MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the measurement source.
        /// </summary>
        /// <value>
        /// The measurement source.
        /// </value>
        public MeasurementSource MeasurementSource { get; set; }

        /// <summary>
        /// Gets or sets the attributes attached with the measurementInstance.
        /// </summary>
        /// <value>
        /// The attributes.
        /// </value>
        public List<MeasurementInstanceAttribute> Attributes { get; set; }
    }
}
