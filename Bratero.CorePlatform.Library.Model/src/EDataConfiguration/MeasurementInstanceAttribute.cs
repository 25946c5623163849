using Bratero.CorePlatform.Library.Base.EData;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.EDataConfiguration
{
    /// <summary>
    /// Attribute of measurementInstance.
    /// </summary>
    public class MeasurementInstanceAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceAttribute"/> class.
        /// </summary>
        /// <param name="attributeType">Type of the attribute.</param>
        /// <param name="attributeValue">The attribute value.</param>
        public MeasurementInstanceAttribute(AttributeType attributeType, string attributeValue)
        {
            this.AttributeType = attributeType;
            this.AttributeValue = attributeValue;
        }

        /// <summary>
        /// Gets or sets the type of the attribute.
        /// </summary>
        /// <value>
        /// The type of the attribute.
        /// </value>
        public AttributeType AttributeType { get; set; }

        /// <summary>
        /// Gets or sets the value of the attribute.
        /// </summary>
        /// <value>
        /// The actual attribute value.
        /// </value>
        public string AttributeValue { get; set; }

        /// <summary>
        /// Gets the actual attribute value.
        /// </summary>
        /// <value>
        /// The actual attribute value.
        /// </value>
        [JsonIgnore]
        public object ActualAttributeValue
        {
            // This is recomputed on every read and skipped in JSON output, so only AttributeType
            // and AttributeValue are stored.
            get
            {
                switch (this.AttributeType)
                {
                    // "true"/"false" text or an integer flag; a null string gives false.
                    case AttributeType.IntegerBoolean:
                        return bool.TryParse(this.AttributeValue, out var flag) ? flag : Convert.ToDouble(this.AttributeValue) != 0;
                    // Convert.ToBoolean returns false for a null string and throws FormatException
                    // for text it cannot parse.
                    case AttributeType.Boolean:
                        return Convert.ToBoolean(this.AttributeValue);
                    case AttributeType.Integer:
                    case AttributeType.Float:
                        return Convert.ToDouble(this.AttributeValue);
                    // Any other type returns the raw string unchanged.
                    default:
                        return this.AttributeValue;
                }
            }
        }
    }
}
