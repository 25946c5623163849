namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    /// <summary>
    /// OmniMeasureAssetCount
    /// </summary>
    public class OmniMeasureAssetCount
    {
        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement.
        /// </summary>
        /// <value>
        /// The name of the measurement.
        /// </value>
        public string? MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the count green.
        /// </summary>
        /// <value>
        /// The count green.
        /// </value>
        public int CountGreen { get; set; }

        /// <summary>
        /// Gets or sets the count yellow.
        /// </summary>
        /// <value>
        /// The count yellow.
        /// </value>
        public int CountYellow { get; set; }

        /// <summary>
        /// Gets or sets the count red.
        /// </summary>
        /// <value>
        /// The count red.
        /// </value>
        public int CountRed { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmniMeasureAssetCount"/> class.
        /// </summary>
        public OmniMeasureAssetCount()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OmniMeasureAssetCount" /> class.
        /// </summary>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">Name of the measurement.</param>
        /// <param name="countGreen">The count green.</param>
        /// <param name="countYellow">The count yellow.</param>
        /// <param name="countRed">The count red.</param>
        public OmniMeasureAssetCount(long measurementId, string measurementName, int countGreen , int countYellow, int countRed)
        {
            // This constructor stores the five values as given and does no checks. Zero or
            // negative counts pass through unchanged. A null name is also kept, which the nullable
            // MeasurementName property allows. The parameterless constructor leaves all three
            // counts at zero and the name null.
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            CountGreen = countGreen;
            CountYellow = countYellow;
            CountRed = countRed;
        }
    }
}
