namespace Bratero.IndustrialPlatform.Library.Model.Edata
{
    /// <summary>
    /// Used to hold Data Source Id and Sample Pont Id and Measurement Id.
    /// </summary>
    public class SamplePointMeasurment
    {
        /// <summary>
        /// Gets or sets the data source identifier.
        /// </summary>
        /// <value>
        /// The data source identifier.
        /// </value>
        public long DatasourceCpId { get; set; }

        /// <summary>
        /// Gets or sets the name of the datasource.
        /// </summary>
        /// <value>
        /// The name of the datasource.
        /// </value>
        public string DatasourceName { get; set; }

        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the display name of the measurement.
        /// </summary>
        /// <value>
        /// The display name of the measurement.
        /// </value>
        public string MeasurementDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the minimum asset cp identifier.
        /// </summary>
        /// <value>
        /// The minimum asset cp identifier.
        /// </value>
        public long MinAssetCpId { get; set; }

        /// <summary>
        /// Gets or sets the maximum asset cp identifier.
        /// </summary>
        /// <value>
        /// The maximum asset cp identifier.
        /// </value>
        public long MaxAssetCpId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [minimum maximum match].
        /// </summary>
        /// <value>
        /// <c>true</c> if [minimum maximum match]; otherwise, <c>false</c>.
        /// </value>
        public bool MinMaxMatch { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointMeasurment"/> class.
        /// </summary>
        public SamplePointMeasurment()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SamplePointMeasurment"/> class.
        /// </summary>
        /// <param name="datasourceCpId">The datasource cp identifier.</param>
        /// <param name="datasourceName">Name of the datasource.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementDisplayName">Display name of the measurement.</param>
        /// <param name="minAssetCpId">The minimum asset cp identifier.</param>
        /// <param name="maxAssetCpId">The maximum asset cp identifier.</param>
        /// <param name="minMaxMatch">if set to <c>true</c> [minimum maximum match].</param>
        public SamplePointMeasurment(long datasourceCpId, string datasourceName, long measurementId, string measurementDisplayName, long minAssetCpId, long maxAssetCpId, bool minMaxMatch)
        {
            // MinAssetCpId, MaxAssetCpId and MinMaxMatch are stored as passed in. This constructor
            // does not check that MinMaxMatch agrees with whether the two ids are equal.
            DatasourceCpId = datasourceCpId;
            DatasourceName = datasourceName;
            MeasurementId = measurementId;
            MeasurementDisplayName = measurementDisplayName;
            MinAssetCpId = minAssetCpId;
            MaxAssetCpId = maxAssetCpId;
            MinMaxMatch = minMaxMatch;
        }
    }
}
