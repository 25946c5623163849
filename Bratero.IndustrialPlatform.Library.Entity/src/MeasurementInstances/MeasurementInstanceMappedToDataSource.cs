namespace Bratero.IndustrialPlatform.Library.Entity.MeasurementInstances
{
    /// <summary>
    /// MeasurementInstanceMappedToDataSource stores information about instance association
    /// between data sources.
    /// </summary>
    public class MeasurementInstanceMappedToDataSource
    {
        /// <summary>
        /// Gets or sets InputMeasurementInstanceId
        /// </summary>
        /// <value>
        /// InputMeasurementInstanceId corresponds to unique Id for the data point association
        /// between different data sources.
        /// </value>
        public long InputMeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets MeasurementInstanceId
        /// </summary>
        /// <value>
        /// MeasurementInstanceId corresponds to unique measurement instance Id of
        /// the data source from which another data source should be mapped.
        /// </value>
        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets MeasurementId
        /// </summary>
        /// <value>
        /// MeasurementId corresponds to Id of the measurement for data source point
        /// association.
        /// </value>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets ContextPointId
        /// </summary>
        /// <value>
        /// ContextPointId corresponds to Id of the context point of the data source for
        /// which association should be created.
        /// </value>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets MatchStatus
        /// </summary>
        /// <value>
        /// MatchStatus tells if the instances mapping (status) between
        /// data source for the given context point is correct or not.
        /// </value>
        public string MatchStatus { get; set; }

        /// <summary>
        /// Parameterless form leaves all ids at 0 and MatchStatus null.
        /// </summary>
        public MeasurementInstanceMappedToDataSource() { }

        /// <summary>
        /// MeasurementInstanceMappedToDataSource constructor that initializes all the member variables of the class.
        /// </summary>
        /// <param name="inputMeasurementInstanceId"></param>
        /// <param name="measurementInstanceId"></param>
        /// <param name="measurementId"></param>
        /// <param name="contextPointId"></param>
        /// <param name="matchStatus"></param>
        public MeasurementInstanceMappedToDataSource
        (
            long inputMeasurementInstanceId,
            long measurementInstanceId,
            long measurementId,
            long contextPointId,
            string matchStatus
        )
        {
            // All three ids are stored as given. No check is made that InputMeasurementInstanceId
            // differs from MeasurementInstanceId.
            InputMeasurementInstanceId = inputMeasurementInstanceId;
            MeasurementInstanceId = measurementInstanceId;
            MeasurementId = measurementId;
            ContextPointId = contextPointId;
            // MatchStatus is free text and is stored without validation.
            MatchStatus = matchStatus;
        }
    }
}
