namespace Bratero.CorePlatform.Library.Model.Measurements
{
    using Bratero.CorePlatform.Library.Base.WaterFlowIntelligence;
    using Bratero.CorePlatform.Library.Model.MeasurementInstances;

    /// <summary>
    /// MeasurementMapAdditionalInfo class to map measurement instance additional data with calculation types.
    /// </summary>
    public class MeasurementMapAdditionalInfo
    {
        /// <summary>
        /// Gets or sets the measurement instance scale.
        /// </summary>
        /// <value>
        /// The measurement instance scale.
        /// </value>
        public MeasurementInstanceScale MeasurementInstanceScale { get; set; }

        /// <summary>
        /// Gets or sets the type of the calculations.
        /// </summary>
        /// <value>
        /// The type of the calculation.
        /// </value>
        /// Default value for CalculationType is Measurement
        public CalculationType CalculationType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is cold path.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is cold path; otherwise, <c>false</c>.
        /// </value>
        public bool IsColdPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has dependent measurement.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has dependent measurement; otherwise, <c>false</c>.
        /// </value>
        public bool HasDependentMeasurement { get; set; }

        /// <summary>
        /// Gets or sets the display name of the dependent measurement name.
        /// </summary>
        public string DependentMeasurementDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name of the sample point.
        /// </summary>
        /// <value>
        /// The name of the sample point.
        /// </value>
        public string SamplePointName { get; set; }

        /// <summary>
        /// Gets or sets the sample point identifier.
        /// </summary>
        /// <value>
        /// The sample point identifier.
        /// </value>
        public int SamplePointId { get; set; }

        /// <summary>
        /// Gets or sets the data capture unit.
        /// </summary>
        /// <value>
        /// The data capture unit.
        /// </value>
        public string DataCaptureUnit { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementMapAdditionalInfo"/> class.
        /// </summary>
        public MeasurementMapAdditionalInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementMapAdditionalInfo"/> class.
        /// </summary>
        /// <param name="measurementInstanceScale">The measurement instance scale.</param>
        /// <param name="calculationType">The type of the calculations.</param>
        /// <param name="isColdPath">if set to <c>true</c> [is cold path].</param>
        /// <param name="hasDependentMeasurement">if set to <c>true</c> [has dependent measurement].</param>
        public MeasurementMapAdditionalInfo(MeasurementInstanceScale measurementInstanceScale, CalculationType calculationType = CalculationType.Measurement, bool isColdPath = false, bool hasDependentMeasurement = false)
        {
            // The scale is stored by reference. The caller still owns the object, so changes made
            // through either reference are visible through both.
            this.MeasurementInstanceScale = measurementInstanceScale;
            // CalculationType.Not is turned into CalculationType.Measurement, so an instance built
            // through this constructor never holds Not. Every other value is kept unchanged.
            this.CalculationType = calculationType == CalculationType.Not ? CalculationType.Measurement : calculationType;
            // Defaults to false when the caller leaves the argument out.
            this.IsColdPath = isColdPath;
            // This flag is independent of DependentMeasurementDisplayName, so it can be true while
            // no display name is set.
            this.HasDependentMeasurement = hasDependentMeasurement;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementMapAdditionalInfo"/> class.
        /// </summary>
        /// <param name="measurementInstanceScale">The measurement instance scale.</param>
        /// <param name="dependentMeasurementDisplayName">The display name of the original dependent measurement.</param>
        /// <param name="calculationType">The type of the calculations.</param>
        /// <param name="isColdPath">if set to <c>true</c> [is cold path].</param>
        /// <param name="hasDependentMeasurement">if set to <c>true</c> [has dependent measurement].</param>
        public MeasurementMapAdditionalInfo(MeasurementInstanceScale measurementInstanceScale, string dependentMeasurementDisplayName, CalculationType calculationType = CalculationType.Measurement, bool isColdPath = false, bool hasDependentMeasurement = false)
        {
            // Same setup as the constructor above, with the dependent display name added at the
            // end.
            this.MeasurementInstanceScale = measurementInstanceScale;
            // Applies the same Not-to-Measurement mapping, so both scale-based constructors behave
            // alike.
            this.CalculationType = calculationType == CalculationType.Not ? CalculationType.Measurement : calculationType;
            // Defaults to false when the caller leaves the argument out.
            this.IsColdPath = isColdPath;
            // This constructor does not check that the flag matches the display name. The caller
            // must keep the two consistent.
            this.HasDependentMeasurement = hasDependentMeasurement;
            // Null is stored as given.
            this.DependentMeasurementDisplayName = dependentMeasurementDisplayName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementMapAdditionalInfo"/> class.
        /// </summary>
        /// <param name="dependentMeasurementDisplayName">The original dependent measurement display name.</param>
        public MeasurementMapAdditionalInfo(string dependentMeasurementDisplayName)
        {
            // Only the display name is set. CalculationType skips the Not mapping and keeps the
            // enum's default value. The scale stays null and both flags stay false.
            this.DependentMeasurementDisplayName = dependentMeasurementDisplayName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementMapAdditionalInfo" /> class.
        /// </summary>
        /// <param name="dependentMeasurementDisplayName">The dependent measurement display name.</param>
        public MeasurementMapAdditionalInfo(string dependentMeasurementDisplayName, string samplePointName)
        {
            // Sets only the two names. CalculationType keeps the enum's default value, the scale
            // stays null, and SamplePointId stays 0.
            this.DependentMeasurementDisplayName = dependentMeasurementDisplayName;
            // Null is stored as given.
            this.SamplePointName = samplePointName;
        }
    }
}
