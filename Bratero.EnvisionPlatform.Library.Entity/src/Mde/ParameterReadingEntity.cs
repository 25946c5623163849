using System;
using Bratero.EnvisionPlatform.Library.Base.Mde;
using Bratero.CorePlatform.Library.Base.Measurement;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding ParameterReading details
    /// </summary>
    /// <seealso cref="Bratero.EnvisionPlatform.Library.Entity.Mde.ParameterReadingLiteEntity" />
    public class ParameterReadingEntity : ParameterReadingLiteEntity
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is reading history avialble.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is reading history avialble; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadingHistoryAvialble { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>
        /// The created on.
        /// </value>
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the last modified on.
        /// </summary>
        /// <value>
        /// The last modified on.
        /// </value>
        public DateTime? LastModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the parameter entry identifier.
        /// </summary>
        /// <value>
        /// The parameter entry identifier.
        /// </value>
        public int ParameterEntryId { get; set; }

        /// <summary>
        /// Gets or sets the parameter limit group identifier.
        /// </summary>
        /// <value>
        /// The parameter limit group identifier.
        /// </value>
        public int ParameterLimitGroupId { get; set; }

        /// <summary>
        /// Gets or sets the sample collection identifier.
        /// </summary>
        /// <value>
        /// The sample collection identifier.
        /// </value>
        public int SampleCollectionId { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>
        /// The modified by.
        /// </value>
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the reading status master identifier.
        /// </summary>
        /// <value>
        /// The reading status master identifier.
        /// </value>
        public int? ReadingStatusMasterId { get; set; }

        /// <summary>
        /// Gets or sets the uom identifier.
        /// </summary>
        /// <value>
        /// The uom identifier.
        /// </value>
        public int? UomId { get; set; }
        /// <summary>
        /// Gets or sets the parameter reading identifier.
        /// </summary>
        /// <value>
        /// The parameter reading identifier.
        /// </value>
        public long ParameterReadingId { get; set; }

        /// <summary>
        /// Gets or sets the parameter comment.
        /// </summary>
        /// <value>
        /// The comment text.
        /// </value>
        public string CommentText { get; set; }

        /// <summary>
        /// Gets or sets the source application.
        /// </summary>
        /// <value>
        /// The source application.
        /// </value>
        public SourceApplication SourceApplication { get; set; }

        /// <summary>
        /// Gets or sets the source device.
        /// </summary>
        /// <value>
        /// The source device.
        /// </value>
        public string SourceDevice { get; set; }

        /// <summary>
        /// Gets or sets the source os.
        /// </summary>
        /// <value>
        /// The source os.
        /// </value>
        public string SourceOS { get; set; }

        /// <summary>
        /// Gets or sets the type of the data.
        /// </summary>
        /// <value>
        /// The type of the data.
        /// </value>
        public int DataType { get; set; }

        /// <summary>
        /// Gets or sets the option group identifier.
        /// </summary>
        /// <value>
        /// The option group identifier.
        /// </value>
        public int OptionGroupId { get; set; }

        /// <summary>
        /// Gets or sets the name of the option.
        /// </summary>
        /// <value>
        /// The name of the option.
        /// </value>
        public string OptionText { get; set; }

        /// <summary>
        /// Gets or sets the parameter identifier.
        /// </summary>
        /// <value>
        /// The parameter identifier.
        /// </value>
        public int ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the water meter action.
        /// </summary>
        /// <value>
        /// The water meter action.
        /// </value>
        public WaterMeterActionType? WaterMeterAction { get; set; }

        /// <summary>
        /// Gets or sets the system id.
        /// </summary>
        /// <value>
        /// The system id.
        /// </value>
        public int SystemId { get; set; }

        /// <summary>
        /// Gets or sets the parameter source id.
        /// </summary>
        /// <value>
        /// The parameter source id.
        /// </value>
        public ReadingSource? SourceId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterReadingEntity"/> class.
        /// </summary>
        public ParameterReadingEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterReadingEntity"/> class.
        /// </summary>
        /// <param name="parameterReadingId">The parameter reading unique identifier.</param>
        /// <param name="parameterEntryId">The parameter entry unique identifier.</param>
        /// <param name="sampleCollectionId">The sample collection unique identifier.</param>
        /// <param name="parameterLimitGroupId">The parameter limit group unique identifier.</param>
        /// <param name="uomId">The uom unique identifier.</param>
        /// <param name="readingValue">The reading value.</param>
        /// <param name="readingStatusMasterId">The reading status master unique identifier.</param>
        /// <param name="lastModifiedOn">The last modified on.</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="sampleCollectionDate">The sample collection date.</param>
        /// <param name="readingValueText">The reading value text.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="optionGroupId">The option group unique identifier.</param>
        /// <param name="optionText">The option text.</param>
        public ParameterReadingEntity(long parameterReadingId, int parameterEntryId,
            int sampleCollectionId, int parameterLimitGroupId, int? uomId, decimal? readingValue,
            int? readingStatusMasterId, DateTime? lastModifiedOn, DateTime? modifiedOn, bool isEnabled,
            int? modifiedBy, int? createdBy, DateTime? createdOn, string comment, DateTime sampleCollectionDate, string readingValueText, int dataType,
            int optionGroupId, string optionText)
        {
            // This overload leaves ParameterId, SourceId, CodeId, SystemId and WaterMeterAction
            // unset; use the longer overload when they are needed.
            ParameterReadingId = parameterReadingId;
            ParameterEntryId = parameterEntryId;
            ParameterLimitGroupId = parameterLimitGroupId;
            UomId = uomId;
            ReadingStatusMasterId = readingStatusMasterId;
            LastModifiedOn = lastModifiedOn;
            ModifiedOn = modifiedOn;
            IsEnabled = isEnabled;
            ModifiedBy = modifiedBy;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            // The comment argument is stored in CommentText.
            CommentText = comment;
            // ReadingValue, SampleCollectionDate, ReadingValueText and CodeId are inherited from
            // ParameterReadingLiteEntity and not declared here.
            ReadingValue = readingValue;
            SampleCollectionId = sampleCollectionId;
            SampleCollectionDate = sampleCollectionDate;
            ReadingValueText = readingValueText;
            // DataType and OptionGroupId are plain integers; with the default constructor both
            // stay zero.
            DataType = dataType;
            OptionGroupId = optionGroupId;
            OptionText = optionText;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterReadingEntity"/> class.
        /// </summary>
        /// <param name="parameterReadingId">The parameter reading unique identifier.</param>
        /// <param name="parameterEntryId">The parameter entry unique identifier.</param>
        /// <param name="sampleCollectionId">The sample collection unique identifier.</param>
        /// <param name="parameterLimitGroupId">The parameter limit group unique identifier.</param>
        /// <param name="uomId">The uom unique identifier.</param>
        /// <param name="readingValue">The reading value.</param>
        /// <param name="readingStatusMasterId">The reading status master unique identifier.</param>
        /// <param name="lastModifiedOn">The last modified on.</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="sampleCollectionDate">The sample collection date.</param>
        /// <param name="readingValueText">The reading value text.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="optionGroupId">The option group unique identifier.</param>
        /// <param name="optionText">The option text.</param>
        /// <param name="parameterId">Identifier for the parameter.</param>
        /// <param name="sourceId">Identifier for the source.</param>
        /// <param name="codeId">Identifier for the code.</param>
        public ParameterReadingEntity(long parameterReadingId, int parameterEntryId,
            int sampleCollectionId, int parameterLimitGroupId, int? uomId, decimal? readingValue,
            int? readingStatusMasterId, DateTime? lastModifiedOn, DateTime? modifiedOn, bool isEnabled,
            int? modifiedBy, int? createdBy, DateTime? createdOn, string comment, DateTime sampleCollectionDate, string readingValueText, int dataType,
            int optionGroupId, string optionText, int parameterId, short? sourceId, int? codeId)
        {
            // Identical to the overload above, plus ParameterId, SourceId and CodeId.
            ParameterReadingId = parameterReadingId;
            ParameterEntryId = parameterEntryId;
            ParameterLimitGroupId = parameterLimitGroupId;
            UomId = uomId;
            ReadingStatusMasterId = readingStatusMasterId;
            LastModifiedOn = lastModifiedOn;
            ModifiedOn = modifiedOn;
            IsEnabled = isEnabled;
            ModifiedBy = modifiedBy;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            CommentText = comment;
            ReadingValue = readingValue;
            SampleCollectionId = sampleCollectionId;
            SampleCollectionDate = sampleCollectionDate;
            ReadingValueText = readingValueText;
            DataType = dataType;
            OptionGroupId = optionGroupId;
            OptionText = optionText;
            ParameterId = parameterId;
            // The stored short is cast straight to ReadingSource; null stays null, and a number
            // with no matching member is kept as an undefined enum value rather than rejected.
            SourceId = (ReadingSource?)sourceId;
            // CodeId may be null when the reading has no code.
            CodeId = codeId;
        }
    }
}
