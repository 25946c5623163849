namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Quality.Trend
{
    using System.Collections.Generic;

    /// <summary>
    /// WaterQualityCentral.
    /// </summary>
    public class WqcTrendMeasurement
    {
        /// <summary>
        /// Gets or sets the Display ID.
        /// </summary>
        public string DisplayId
        {
            get
            {
                // Id, port subtype and key run together with no separator, and nulls there become
                // 0. For example, MeasurementId 12, PortSubTypeId null, MeasurementKey 4, StuiId 8
                // and StuiTypeId null give "1204_8_". Because the first three parts have no
                // separator, 1 then 23 and 12 then 3 both read "123".
                return $"{MeasurementId}{PortSubTypeId ?? 0}{MeasurementKey ?? 0}_{StuiId}_{StuiTypeId}";
            }
        }

        /// <summary>
        /// Gets or sets the MeasurementId.
        /// </summary>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementName.
        /// </summary>
        public string MeasurementName { get; set; }

        /// <summary>
        /// Gets or sets the StuiId.
        /// </summary>
        public long? StuiId { get; set; }

        /// <summary>
        /// Gets or sets the StuiName.
        /// </summary>
        public string StuiName { get; set; }

        /// <summary>
        /// Gets or sets the StuiTypeId.
        /// </summary>
        public long? StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets the StuiTypeName.
        /// </summary>
        public string StuiTypeName { get; set; }

        /// <summary>
        /// Gets or sets the Condition.
        /// </summary>
        public string Condition { get; set; }

        /// <summary>
        /// Gets or sets the WqcTrendDailyMeasurements.
        /// </summary>
        public List<WqcTrendDailyMeasurement> WqcTrendDailyMeasurements { get; set; }

        /// <summary>
        /// Free text for a trend label; no constructor sets it.
        /// </summary>
        public string DisplayTrendName { get; set; }

        /// <summary>
        /// Gets or sets the Port Subtype Id.
        /// </summary>
        public long? PortSubTypeId { get; set; }

        /// <summary>
        /// Gets or sets the MeasurementKey.
        /// </summary>
        public long? MeasurementKey { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendMeasurement"/>.
        /// </summary>
        public WqcTrendMeasurement()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendMeasurement"/>.
        /// </summary>
        /// <param name="measurementId">Measurement unique identifier.</param>
        /// <param name="measurementName">Measurement name.</param>
        /// <param name="stuidId">STUI unique identifier.</param>
        /// <param name="stuiName">STUI name.</param>
        /// <param name="stuiTypeId">STUI type identifier.</param>
        /// <param name="stuiTypeName">STUI type name.</param>
        /// <param name="condition">Condition.</param>
        public WqcTrendMeasurement(long measurementId, string measurementName, long? stuidId, string stuiName, long? stuiTypeId, string stuiTypeName, string condition)
        {
            // The stuiTypeId and stuiTypeName arguments are stored in StuiTypeId and
            // StuiTypeName.
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            StuiId = stuidId;
            StuiName = stuiName;
            StuiTypeId = stuiTypeId;
            StuiTypeName = stuiTypeName;
            Condition = condition;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendMeasurement"/>.
        /// </summary>
        /// <param name="measurementId">Measurement unique identifier.</param>
        /// <param name="measurementName">Measurement name.</param>
        public WqcTrendMeasurement(long measurementId, string measurementName)
        {
            // Only the id and name are set. The Stui fields stay null, so DisplayId reads like
            // "1200__".
            MeasurementId = measurementId;
            MeasurementName = measurementName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WqcTrendMeasurement"/>.
        /// </summary>
        /// <param name="measurementId">Measurement unique identifier.</param>
        /// <param name="measurementName">Measurement name.</param>
        /// <param name="stuidId">STUI unique identifier.</param>
        /// <param name="stuiName">STUI name.</param>
        /// <param name="stuiTypeId">STUI type identifier.</param>
        /// <param name="stuiTypeName">STUI type name.</param>
        public WqcTrendMeasurement(long measurementId, string measurementName, long? stuidId, string stuiName, long? stuiTypeId, string stuiTypeName)
        {
            // Condition is not set here.
            MeasurementId = measurementId;
            MeasurementName = measurementName;
            StuiId = stuidId;
            StuiName = stuiName;
            StuiTypeId = stuiTypeId;
            StuiTypeName = stuiTypeName;
        }
    }
}
