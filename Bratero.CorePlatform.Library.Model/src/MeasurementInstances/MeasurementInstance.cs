namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Bratero.CorePlatform.Library.Entity.MeasurementInstances;
    using Bratero.CorePlatform.Library.Model.Graph;
    using Bratero.CorePlatform.Library.Model.WaterFlowIntelligence;

    /// <summary>
    /// Class for MeasuremntInstance.
    /// </summary>
    /// <seealso cref="Bratero.CorePlatform.Library.Entity.MeasurementInstances.MeasurementInstanceEntity" />
    public class MeasurementInstance : MeasurementInstanceEntity
    {
        /// <summary>
        /// Gets or sets from measurement instance identifier.
        /// </summary>
        /// <value>
        /// From measurement instance identifier.
        /// </value>
        public long FromMeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets or sets the measurement instance scale identifier.
        /// </summary>
        /// <value>
        /// The measurement instance scale identifier.
        /// </value>
        public long MeasurementInstanceScaleId { get; set; }

        /// <summary>
        /// Gets or sets the name of the measurement name translated.
        /// </summary>
        /// <value>
        /// The name of the measurement name translated.
        /// </value>
        public string MeasurementNameTranslated { get; set; }

        /// <summary>
        /// Gets or sets the velrirel numerics unit or species.
        /// </summary>
        /// <value>
        /// The velrirel numerics unit or species.
        /// </value>
        public string VelrirelNumericsUnitOrSpecies { get; set; }

        /// <summary>
        /// Gets or sets the name of the stui.
        /// </summary>
        /// <value>
        /// The name of the stui.
        /// </value>
        public string StuiName { get; set; }

        /// <summary>
        /// Gets or sets the name of the stui resource.
        /// </summary>
        /// <value>
        /// The name of the stui resource.
        /// </value>
        public string StuiResourceName { get; set; }

        /// <summary>
        /// Gets or sets the name of the measure resource.
        /// </summary>
        /// <value>
        /// The name of the measure resource.
        /// </value>
        public string MeasureResourceName { get; set; }

        /// <summary>
        /// Gets or sets the option group identifier.
        /// </summary>
        /// <value>
        /// The option group identifier.
        /// </value>
        public int? OptionGroupId { get; set; }

        /// <summary>
        /// Gets or sets the unit label.
        /// </summary>
        /// <value>
        /// The unit label.
        /// </value>
        public string UnitLabel { get; set; }

        /// <summary>
        /// Gets or sets the unit label position type identifier.
        /// </summary>
        /// <value>
        /// The unit label position type identifier.
        /// </value>
        public int UnitLabelPositionTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the unit label resource.
        /// </summary>
        /// <value>
        /// The name of the unit label resource.
        /// </value>
        public string UnitLabelResourceName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is to be displayed in model  in 3D.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is to be displayed in model in 3D; otherwise, <c>false</c>.
        /// </value>
        public bool Is3DVisible { get; set; } = true;

        /// <summary>
        /// Gets or sets the flow meter.
        /// </summary>
        /// <value>
        /// The flow meter.
        /// </value>
        public FlowMeterInfo FlowMeterInfo { get; set; }

        /// <summary>
        /// Null unless a caller fills it in. No constructor sets it.
        /// </summary>
        public List<MeasurementInstanceScale> MeasurementInstanceScales { get; set; }

        /// <summary>
        /// Refers to another instance object. Nothing here stops the chain from pointing back to
        /// this same instance.
        /// </summary>
        public MeasurementInstance ActiveMappedMeasurementInstance { get; set; }

        /// <summary>
        /// Null unless a caller fills it in. No constructor sets it.
        /// </summary>
        public List<ContextPoint> ActiveMappedMeasurementContextPoint { get; set; }

        /// <summary>
        /// Null unless a caller fills it in. No constructor sets it.
        /// </summary>
        public Site Site { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue rather than null. Only the
        /// constructor that takes a scale identifier sets it.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Null means no end was given. The scale-based constructor always fills it, because its
        /// endDate parameter is not nullable.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Null unless a caller fills it in. No constructor sets it.
        /// </summary>
        public DateTime? EarliestAvailableMappingDateTime { get; set; }

        /// <summary>
        /// Kept apart from DataSourceContextPointId. The overloads that take dataSourceCpId do not
        /// all write to the same one of the two properties.
        /// </summary>
        public long? DataSourceCpId { get; set; }

        /// <summary>
        /// A short value, kept separate from the base InstanceId. Null means no source instance was
        /// given.
        /// </summary>
        public short? FromInstanceId { get; set; }

        /// <summary>
        /// Null means no current reading was loaded.
        /// </summary>
        public double? CurrentReadingValue { get; set; }

        /// <summary>
        /// Null means no current reading was loaded.
        /// </summary>
        public DateTime? CurrentReadingMeasureDate { get; set; }

        /// <summary>
        /// Null means no current reading was loaded.
        /// </summary>
        public DateTime? CurrentReadingEarliestDate { get; set; }

        /// <summary>
        /// Set only by the constructor that takes modifiedOn.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Set only by the constructors that take createdOn.
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Set only by the constructor that takes endOn.
        /// </summary>
        public DateTime? EndOn { get; set; }

        /// <summary>
        /// Not nullable, so an unset value is 0. Set only by the overloads that take
        /// contextPointTypeId together with fromMeasurementInstanceId.
        /// </summary>
        public long DataSourceContextPointId { get; set; }

        /// <summary>
        /// Set only by the overloads that take needsMeasurementContext. Otherwise it stays false.
        /// </summary>
        public bool NeedsMeasurementContext { get; set; }

        /// <summary>
        /// Set only by the overload that also takes toMeasurementInstanceId. Otherwise it stays 0.
        /// </summary>
        public long ToMeasurementInstanceId { get; set; }

        /// <summary>
        /// Null unless an overload that takes dataSourceType is used.
        /// </summary>
        public string DataSourceType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        public MeasurementInstance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, int? optionGroupId)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName)
        {
            // The base constructor does not take these two values, so they are assigned here after
            // it has run.
            this.OptionGroupId = optionGroupId;
            // Null is stored as given.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance"/> class.
        /// </summary>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="contextPointTypeId">The context point type identifier.</param>
        /// <param name="contextPointSubTypeId">The Context Point Sub Type Id.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="fromInstanceId">From Instance Identifier.</param>
        /// <param name="dataSourceCpId">Data Source Cp Id.</param>
        public MeasurementInstance(long contextPointId, int contextPointTypeId, int contextPointSubTypeId, long measurementId, string displayName, string incomingInstance, int stuiId, short stuiTypeId, long fromMeasurementInstanceId, short? fromInstanceId, long dataSourceCpId)
            : base(contextPointId, contextPointTypeId, contextPointSubTypeId, measurementId, displayName, incomingInstance, stuiId, stuiTypeId)
        {
            // Source side of the mapping. The base constructor does not take it.
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;
            // Null is stored as given.
            this.FromInstanceId = fromInstanceId;
            // Writes DataSourceContextPointId, not DataSourceCpId, so DataSourceCpId stays null
            // for this overload.
            this.DataSourceContextPointId = dataSourceCpId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="contextPointTypeId">The context point type identifier.</param>
        /// <param name="contextPointSubTypeId">The Context Point Sub Type Id.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="fromInstanceId">From Instance Identifier.</param>
        /// <param name="dataSourceCpId">Data Source Cp Id.</param>
        /// <param name="toMeasurementInstanceId">To measurement instance identifier.</param>
        public MeasurementInstance(long contextPointId, int contextPointTypeId, int contextPointSubTypeId, long measurementId, string displayName, string incomingInstance, int stuiId, short stuiTypeId, long fromMeasurementInstanceId, short? fromInstanceId, long dataSourceCpId, long toMeasurementInstanceId)
            : base(contextPointId, contextPointTypeId, contextPointSubTypeId, measurementId, displayName, incomingInstance, stuiId, stuiTypeId)
        {
            // Same setup as the overload above.
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;
            // Null is stored as given.
            this.FromInstanceId = fromInstanceId;
            // Writes DataSourceContextPointId. DataSourceCpId stays null.
            this.DataSourceContextPointId = dataSourceCpId;
            // The only place ToMeasurementInstanceId is set, so this overload is needed to carry
            // both ends of a mapping.
            this.ToMeasurementInstanceId = toMeasurementInstanceId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // The base constructor takes the measurement name but not the unit and label fields,
            // so those are set here.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null is stored as given.
            this.StuiName = stuiName;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;

            // These resource names and labels are stored as given. Nothing checks them for null or
            // empty values.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given. Nothing checks it against a known set of position types.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given.
            this.UnitLabelResourceName = unitLabelResourceName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName, long fromMeasurementInstanceId)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // Same setup as the overload above, with the source instance identifier added.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null is stored as given.
            this.StuiName = stuiName;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;
            // Marks which instance this one is mapped from. Without it the value stays 0.
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;

            // Label and resource fields are set as in the overload above.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given.
            this.UnitLabelResourceName = unitLabelResourceName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, long fromMeasurementInstanceId)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // StuiName and the label fields stay null for this overload.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Source instance identifier. Otherwise it stays 0.
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="measurementInstanceScaleId">The measurement instance scale identifier.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, long fromMeasurementInstanceId, long measurementInstanceScaleId, DateTime startDate, DateTime endDate)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // Null is stored as given.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Source instance identifier for this mapping.
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;
            // Links the instance to a scale row by identifier. MeasurementInstanceScales stays
            // null.
            this.MeasurementInstanceScaleId = measurementInstanceScaleId;
            // Start and end of the mapping window. Nothing checks that startDate comes before
            // endDate.
            this.StartDate = startDate;
            // endDate is not nullable here, so this overload always produces a non-null EndDate.
            this.EndDate = endDate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName)
           : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="contextPointTypeId">The Context Point Type Id.</param>
        /// <param name="contextPointSubTypeId">The Context Point Sub Type Id.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName, int contextPointTypeId, int contextPointSubTypeId)
       : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, stuiTypeId, stuiId, instanceId, displayName, contextPointTypeId, contextPointSubTypeId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="dataSourceCpId">The Data Source Context Point Id.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, long dataSourceCpId, short? fromInstanceId, string incomingInstance, string measurementSource, long measurementId, short stuiTypeId, int stuiId, short instanceId, string displayName)
        {
            // This overload calls the parameterless base constructor and assigns the base
            // properties one by one, so the base constructor's own setup for these values does not
            // run.
            this.MeasurementInstanceId = measurementInstanceId;
            this.ContextPointId = contextPointId;
            // Writes DataSourceCpId, not DataSourceContextPointId. The other overloads that take
            // dataSourceCpId fill the other property.
            this.DataSourceCpId = dataSourceCpId;
            // Null is stored as given.
            this.FromInstanceId = fromInstanceId;
            // Null is stored as given.
            this.IncomingInstance = incomingInstance;
            // Null is stored as given.
            this.MeasurementSource = measurementSource;
            // Assigned directly rather than through the base constructor.
            this.MeasurementId = measurementId;
            // Assigned directly rather than through the base constructor.
            this.StuiTypeId = stuiTypeId;
            // Assigned directly rather than through the base constructor.
            this.StuiId = stuiId;
            // The base InstanceId, which is separate from FromInstanceId set above.
            this.InstanceId = instanceId;
            // Measurement name and unit fields are not set by this overload and stay null.
            this.DisplayName = displayName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="stuiName">The stui name.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string stuiName)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // Only StuiName is added here. The unit and label fields stay null.
            this.StuiName = stuiName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        /// <param name="modifiedOn">modifiedOn</param>
        /// <param name="createdOn">createdOn</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName, DateTime? modifiedOn, DateTime? createdOn)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // Same fields as the label overload, plus the audit timestamps.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null is stored as given.
            this.StuiName = stuiName;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;

            // Label and resource fields are stored as given.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given.
            this.UnitLabelResourceName = unitLabelResourceName;
            // Both timestamps are nullable and are stored without any ordering check.
            this.ModifiedOn = modifiedOn;
            // Null is stored as given.
            this.CreatedOn = createdOn;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        /// <param name="endOn">endOn</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName, DateTime? endOn)
           : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // Same fields as the label overload, plus EndOn.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null is stored as given.
            this.StuiName = stuiName;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;

            // Label and resource fields are stored as given.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given.
            this.UnitLabelResourceName = unitLabelResourceName;
            // Kept separate from EndDate. This overload leaves EndDate null.
            this.EndOn = endOn;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance "/> class.
        /// </summary>
        /// <param name="measurementInstanceId"> The measurement instance identifier.</param>
        public MeasurementInstance(long measurementInstanceId)
            : base(measurementInstanceId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        /// <param name="needsMeasurementContext">Needs Measurement Context.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName, bool needsMeasurementContext)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName)
        {
            // Same fields as the label overload, plus the context flag.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null is stored as given.
            this.StuiName = stuiName;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;

            // Label and resource fields are stored as given.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given.
            this.UnitLabelResourceName = unitLabelResourceName;
            // The only way to get true here is through this overload or the next one.
            this.NeedsMeasurementContext = needsMeasurementContext;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="sourceId">The source identifier.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        /// <param name="needsMeasurementContext">Needs Measurement Context.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, short sourceId, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName, bool needsMeasurementContext)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName, sourceId)
        {
            // sourceId goes to the base constructor. The remaining fields are set here, as in the
            // overload above.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null is stored as given.
            this.StuiName = stuiName;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;

            // Label and resource fields are stored as given.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given.
            this.UnitLabelResourceName = unitLabelResourceName;
            // Stored as given.
            this.NeedsMeasurementContext = needsMeasurementContext;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        /// <param name="sourceApplication">The Source Application.</param>
        /// <param name="contextPointTypeId">The Context Point Type Id.</param>
        /// <param name="contextPointSubTypeId">The Context Point Sub Type Id.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName, int sourceApplication, int contextPointTypeId, int contextPointSubTypeId)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName, sourceApplication, contextPointTypeId, contextPointSubTypeId)
        {
            // The source application and context point types go to the base constructor. The label
            // fields are set here.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null is stored as given.
            this.StuiName = stuiName;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;

            // Label and resource fields are stored as given.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given. DataSourceType stays null for this overload.
            this.UnitLabelResourceName = unitLabelResourceName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        /// <param name="sourceApplication">The Source Application.</param>
        /// <param name="contextPointTypeId">The Context Point Type Id.</param>
        /// <param name="contextPointSubTypeId">The Context Point Sub Type Id.</param>
        /// <param name="dataSourceType">The Data Source Type.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName, int sourceApplication, int contextPointTypeId, int contextPointSubTypeId, string dataSourceType)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName, sourceApplication, contextPointTypeId, contextPointSubTypeId)
        {
            // Same as the overload above, with DataSourceType added.
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null is stored as given.
            this.StuiName = stuiName;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;

            // Label and resource fields are stored as given.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given.
            this.UnitLabelResourceName = unitLabelResourceName;
            // Null is stored as given.
            this.DataSourceType = dataSourceType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementInstance" /> class.
        /// </summary>
        /// <param name="measurementInstanceId">The measurement instance identifier.</param>
        /// <param name="contextPointId">The context point identifier.</param>
        /// <param name="incomingInstance">The incoming instance.</param>
        /// <param name="measurementSource">The measurement source.</param>
        /// <param name="measurementId">The measurement identifier.</param>
        /// <param name="measurementName">The measurement name.</param>
        /// <param name="stuiTypeId">The stui type identifier.</param>
        /// <param name="stuiId">The stui identifier.</param>
        /// <param name="instanceId">The instance identifier.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="velrirelNumericsUnitOrSpecies">The velrirel numerics unit or species.</param>
        /// <param name="stuiName">The stui name.</param>
        /// <param name="optionGroupId">The option group identifier.</param>
        /// <param name="measureResourceName">Name of the measure resource.</param>
        /// <param name="stuiResourceName">Name of the stui resource.</param>
        /// <param name="unitLabel">The unit label.</param>
        /// <param name="unitLabelPositionTypeId">The unit label position type identifier.</param>
        /// <param name="unitLabelResourceName">Name of the unit label resource.</param>
        /// <param name="originType">The Origin Type.</param>
        /// <param name="sourceApplication">The Source Application.</param>
        /// <param name="createdOn">createdOn</param>
        /// <param name="fromMeasurementInstanceId">From measurement instance identifier.</param>
        /// <param name="dataSourceCpId">Data Source Context Point Identifier.</param>
        /// <param name="dataSourceType">Data Source Type.</param>
        public MeasurementInstance(long measurementInstanceId, long contextPointId, string incomingInstance, string measurementSource, long measurementId, string measurementName, short stuiTypeId, int stuiId, short instanceId, string displayName, string velrirelNumericsUnitOrSpecies, string stuiName, int? optionGroupId, string measureResourceName, string stuiResourceName, string unitLabel, int unitLabelPositionTypeId, string unitLabelResourceName, short originType, int sourceApplication, DateTime? createdOn, long fromMeasurementInstanceId, long? dataSourceCpId, string dataSourceType)
            : base(measurementInstanceId, contextPointId, incomingInstance, measurementSource, measurementId, measurementName, stuiTypeId, stuiId, instanceId, displayName, stuiName, originType, sourceApplication)
        {
            // StuiName is passed to the base constructor in this overload and is also assigned
            // here, because this class declares its own StuiName.
            this.StuiName = stuiName;
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            // Null means no option group.
            this.OptionGroupId = optionGroupId;
            // Null is stored as given.
            this.MeasureResourceName = measureResourceName;
            // Null is stored as given.
            this.StuiResourceName = stuiResourceName;
            // Null is stored as given.
            this.UnitLabel = unitLabel;
            // Stored as given.
            this.UnitLabelPositionTypeId = unitLabelPositionTypeId;
            // Null is stored as given.
            this.UnitLabelResourceName = unitLabelResourceName;
            // Only CreatedOn is set. ModifiedOn stays null.
            this.CreatedOn = createdOn;
            // Source instance identifier.
            this.FromMeasurementInstanceId = fromMeasurementInstanceId;
            // Writes DataSourceCpId, so DataSourceContextPointId stays 0.
            this.DataSourceCpId = dataSourceCpId;
            // Null is stored as given.
            this.DataSourceType = dataSourceType;
        }
    }
}
