namespace Bratero.CorePlatform.Library.Model.Telemetry.Configuration
{
    /// <summary>
    /// Limit flags are nullable, so null ("not specified") is distinct from false; readers must
    /// handle all three states.
    /// </summary>
    public class MeasurementBucketMapping
    {
        /// <summary>
        /// Gets or sets MeasurementId
        /// </summary>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets StuiTypeId
        /// </summary>
        public short? StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets StuiId
        /// </summary>
        public int? StuiId { get; set; }

        /// <summary>
        /// Gets or sets Measurement Bucket
        /// </summary>
        public int MeasurementBucket { get; set; }

        /// <summary>
        /// Gets or sets the Is Low Low/Alarm Condition
        /// </summary>
        public bool? IsLowLow { get; set; }

        /// <summary>
        /// Gets or sets the Is Low/Warning Condition
        /// </summary>
        public bool? IsLow { get; set; }

        /// <summary>
        /// Gets or sets the Is High Condition
        /// </summary>
        public bool? IsHigh { get; set; }

        /// <summary>
        /// Gets or sets the Is High High Condition
        /// </summary>
        public bool? IsHighHigh { get; set; }

        /// <summary>
        /// Gets or sets the Isenabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the port sub type id
        /// </summary>
        public int PortSubTypeId { get; set; }

        /// <summary>
        /// Name kept next to PortSubTypeId; nothing here keeps the two consistent.
        /// </summary>
        public string PortSubTypeName { get; set; }
    }
}
