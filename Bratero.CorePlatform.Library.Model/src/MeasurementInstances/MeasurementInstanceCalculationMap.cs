namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    using System;
    using Bratero.CorePlatform.Library.Entity.MeasurementInstances;

    /// <summary>
    /// Class for MeasurementInstanceCalculationMap.  
    /// </summary>  
    /// <seealso cref="Bratero.CorePlatform.Library.Entity.MeasurementInstances.MeasurementInstanceCalculationMapEntity" />  
    public class MeasurementInstanceCalculationMap : MeasurementInstanceCalculationMapEntity
    {
        /// <summary>
        /// Gets or sets context point identifier.
        /// </summary>
        /// <value>
        /// The context point identifier.
        /// </value>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the uo m.
        /// </summary>
        /// <value>
        /// The uo m.
        /// </value>
        public string UoM { get; set; }

        /// <summary>
        /// Gets or sets the source identifier.
        /// </summary>
        /// <value>
        /// The source identifier.
        /// </value>
        public short SourceId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceCalculationMap" /> class.  
        /// </summary>  
        public MeasurementInstanceCalculationMap()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceCalculationMap" /> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        /// <param name="calculationTypeId">The calculation type identifier.</param>
        public MeasurementInstanceCalculationMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId)
            : base(fromMeasurementInstanceId, toMeasurementInstanceId, calculationTypeId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceCalculationMap" /> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        /// <param name="calculationTypeId">The calculation type identifier.</param>
        /// <param name="isColdPath">isColdPath</param>
        public MeasurementInstanceCalculationMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, bool isColdPath)
           : base(fromMeasurementInstanceId, toMeasurementInstanceId, calculationTypeId, isColdPath)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceCalculationMap" /> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        /// <param name="calculationTypeId">The calculation type identifier.</param>
        /// <param name="variableName">Name of the variable.</param>
        /// <param name="startOn">The start on.</param>
        /// <param name="contextpointId">The contextpoint identifier.</param>
        /// <param name="displayName">The display name.</param>
        public MeasurementInstanceCalculationMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, string variableName, DateTime startOn, long contextpointId, string displayName) : base(fromMeasurementInstanceId, toMeasurementInstanceId, calculationTypeId, variableName, startOn)
        {
            // The base constructor does not take these two values, so they are set here. The
            // parameter is spelled contextpointId.
            this.ContextPointId = contextpointId;
            // Null is stored as given.
            this.DisplayName = displayName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceCalculationMap" /> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        /// <param name="calculationTypeId">The calculation type identifier.</param>
        /// <param name="variableName">Name of the variable.</param>
        public MeasurementInstanceCalculationMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, string variableName) : base(fromMeasurementInstanceId, toMeasurementInstanceId, calculationTypeId, variableName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceCalculationMap" /> class.
        /// </summary>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        public MeasurementInstanceCalculationMap(long toMeasurementInstanceId, string displayName) : base(toMeasurementInstanceId)
        {
            // Only the target identifier goes to the base constructor. The source side and the
            // calculation type keep their defaults.
            this.DisplayName = displayName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceCalculationMap" /> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        /// <param name="calculationTypeId">The calculation type identifier.</param>
        /// <param name="variableName">Name of the variable.</param>
        /// <param name="startOn">The start on.</param>
        /// <param name="endOn">The end on.</param>
        public MeasurementInstanceCalculationMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, string variableName, DateTime startOn, DateTime endOn) : base(fromMeasurementInstanceId, toMeasurementInstanceId, calculationTypeId, variableName, startOn, endOn)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstanceCalculationMap"/> class.
        /// </summary>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        /// <param name="calculationTypeId">The calculation type identifier.</param>
        /// <param name="variableName">Name of the variable.</param>
        /// <param name="startOn">The start on.</param>
        /// <param name="endOn">The end on.</param>
        /// <param name="displayName">The display name.</param>
        public MeasurementInstanceCalculationMap(long fromMeasurementInstanceId, long toMeasurementInstanceId, int calculationTypeId, string variableName, DateTime startOn, DateTime endOn, string displayName) : base(fromMeasurementInstanceId, toMeasurementInstanceId, calculationTypeId, variableName, startOn, endOn)
        {
            // Null is stored as given.
            this.DisplayName = displayName;
        }
    }
}
