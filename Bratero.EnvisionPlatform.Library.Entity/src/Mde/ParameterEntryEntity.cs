using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding parameterentry table details
    /// </summary>
    public class ParameterEntryEntity
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>
        /// The created on.
        /// </value>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public int CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the parameter entry identifier.
        /// </summary>
        /// <value>
        /// The parameter entry identifier.
        /// </value>
        public int ParameterEntryId { get; set; }

        /// <summary>
        /// Gets or sets the parameter identifier.
        /// </summary>
        /// <value>
        /// The parameter identifier.
        /// </value>
        public int ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the sample location identifier.
        /// </summary>
        /// <value>
        /// The sample location identifier.
        /// </value>
        public int? SampleLocationId { get; set; }

        /// <summary>
        /// Gets or sets the stui identifier.
        /// </summary>
        /// <value>
        /// The stui identifier.
        /// </value>
        public int? StuiId { get; set; }

        /// <summary>
        /// Gets or sets the uom identifier.
        /// </summary>
        /// <value>
        /// The uom identifier.
        /// </value>
        public int? UomId { get; set; }

        /// <summary>
        /// Gets or sets the source identifier.
        /// </summary>
        /// <value>
        /// The source identifier.
        /// </value>
        public short? SourceId { get; set; }

        /// <summary>
        /// Gets or sets the custom source.
        /// </summary>
        /// <value>
        /// The custom source.
        /// </value>
        public string CustomSource { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has reading.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has reading; otherwise, <c>false</c>.
        /// </value>
        public bool HasReading { get; set; }

        /// <summary>
        /// Gets or sets the level identifier.
        /// </summary>
        /// <value>
        /// The level identifier.
        /// </value>
        public int LevelId { get; set; }

        /// <summary>
        /// Gets or sets the type of the level.
        /// </summary>
        /// <value>
        /// The type of the level.
        /// </value>
        public int LevelType { get; set; }

        /// <summary>
        /// Gets or sets the process level identifier.
        /// </summary>
        /// <value>
        /// The process level identifier.
        /// </value>
        public int ProcessId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is constant.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is constant; otherwise, <c>false</c>.
        /// </value>
        public bool? IsConstant { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterEntryEntity"/> class.
        /// </summary>
        public ParameterEntryEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterEntryEntity"/> class.
        /// </summary>
        /// <param name="parameterEntryId">The parameter entry unique identifier.</param>
        /// <param name="mdeParameterMasterId">The mde parameter master unique identifier.</param>
        /// <param name="uomId">The uom unique identifier.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="stuiId">The stui unique identifier.</param>
        /// <param name="sourceId">The source unique identifier.</param>
        /// <param name="customSource">The custom source.</param>
        /// <param name="sampleLocationId">The sample location unique identifier.</param>
        /// <param name="isConstant">True if the circuit is constant</param>
        public ParameterEntryEntity(int parameterEntryId, int mdeParameterMasterId, int? uomId, int createdBy, DateTime createdOn, bool isEnabled, DateTime? modifiedOn, int? stuiId, short? sourceId, string customSource, int? sampleLocationId, bool? isConstant)
        {
            // This overload never assigns HasReading, LevelId, LevelType or ProcessId, so they
            // keep their defaults of false and zero.
            ParameterEntryId = parameterEntryId;
            // The mdeParameterMasterId argument is stored as ParameterId; callers pass the master
            // identifier under that name.
            ParameterId = mdeParameterMasterId;
            UomId = uomId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            IsEnabled = isEnabled;
            ModifiedOn = modifiedOn;
            StuiId = stuiId;
            SourceId = sourceId;
            CustomSource = customSource;
            SampleLocationId = sampleLocationId;
            // IsConstant is nullable, so null here means the constant flag was not supplied,
            // distinct from false.
            IsConstant = isConstant;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterEntryEntity"/> class.
        /// </summary>
        /// <param name="parameterEntryId">The parameter entry unique identifier.</param>
        /// <param name="mdeParameterMasterId">The mde parameter master unique identifier.</param>
        /// <param name="uomId">The uom unique identifier.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="stuiId">The stui unique identifier.</param>
        /// <param name="sourceId">The source unique identifier.</param>
        /// <param name="customSource">The custom source.</param>
        /// <param name="sampleLocationId">The sample location unique identifier.</param>
        /// <param name="hasReading">if set to <c>true</c> [has reading].</param>
        /// <param name="isConstant">True if the circuit is constant</param>
        public ParameterEntryEntity(int parameterEntryId, int mdeParameterMasterId, int? uomId, int createdBy, DateTime createdOn, bool isEnabled, DateTime? modifiedOn, int? stuiId, short? sourceId, string customSource, int? sampleLocationId, bool hasReading, bool? isConstant)
        {
            // This overload matches the first one but also sets HasReading; LevelId, LevelType and
            // ProcessId still stay zero.
            ParameterEntryId = parameterEntryId;
            ParameterId = mdeParameterMasterId;
            UomId = uomId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            IsEnabled = isEnabled;
            ModifiedOn = modifiedOn;
            StuiId = stuiId;
            SourceId = sourceId;
            CustomSource = customSource;
            SampleLocationId = sampleLocationId;
            // HasReading is only set by this overload; every other constructor leaves it false.
            HasReading = hasReading;
            IsConstant = isConstant;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterEntryEntity"/> class.
        /// </summary>
        /// <param name="parameterEntryId">The parameter entry unique identifier.</param>
        /// <param name="mdeParameterMasterId">The mde parameter master unique identifier.</param>
        /// <param name="levelType">Type of the level.</param>
        /// <param name="levelId">The level unique identifier.</param>
        /// <param name="processId">The process unique identifier.</param>
        /// <param name="uomId">The uom unique identifier.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="stuiId">The stui unique identifier.</param>
        /// <param name="sourceId">The source unique identifier.</param>
        /// <param name="customSource">The custom source.</param>
        /// <param name="sampleLocationId">The sample location unique identifier.</param>
        /// <param name="isConstant">True if the circuit is constant (yes or no)</param>
        public ParameterEntryEntity(int parameterEntryId, int mdeParameterMasterId, int levelType, int levelId, int processId, int? uomId, int createdBy, DateTime createdOn, bool isEnabled, DateTime? modifiedOn, int? stuiId, short? sourceId, string customSource, int? sampleLocationId, bool? isConstant)
        {
            // This overload fills the level fields but leaves HasReading false.
            ParameterEntryId = parameterEntryId;
            // The parameter order is levelType before levelId, while the assignments run the other
            // way; callers must pass them in the signature's order.
            LevelId = levelId;
            LevelType = levelType;
            ProcessId = processId;
            UomId = uomId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            StuiId = stuiId;
            SourceId = sourceId;
            CustomSource = customSource;
            SampleLocationId = sampleLocationId;
            // ParameterId is set late here but from the same mdeParameterMasterId argument as in
            // the other overloads.
            ParameterId = mdeParameterMasterId;
            IsEnabled = isEnabled;
            ModifiedOn = modifiedOn;
            IsConstant = isConstant;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterEntryEntity"/> class.
        /// </summary>
        /// <param name="parameterEntryId">The parameter entry unique identifier.</param>
        public ParameterEntryEntity(int parameterEntryId)
        {
            // Only the identifier is set; CreatedOn stays DateTime.MinValue, CustomSource stays
            // null and all nullable identifiers stay null.
            ParameterEntryId = parameterEntryId;
        }
    }
}
