using System;

namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class holding ParameterreadingHistory table details
    /// </summary>
    /// <seealso cref="Bratero.EnvisionPlatform.Library.Entity.Mde.ParameterReadingEntity" />
    public class ParameterReadingHistoryEntity : ParameterReadingEntity
    {
        /// <summary>
        /// Gets or sets the parameter reading history identifier.
        /// </summary>
        /// <value>
        /// The parameter reading history identifier.
        /// </value>
        public int? ParameterReadingHistoryID { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterReadingHistoryEntity"/> class.
        /// </summary>
        public ParameterReadingHistoryEntity()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterReadingHistoryEntity"/> class.
        /// </summary>
        /// <param name="parameterReadingId">The parameter reading unique identifier.</param>
        /// <param name="parameterEntryId">The parameter entry unique identifier.</param>
        /// <param name="sampleCollectionId">The sample collection unique identifier.</param>
        /// <param name="parameterLimitGroupId">The parameter limit group unique identifier.</param>
        /// <param name="uomId">The uom unique identifier.</param>
        /// <param name="readingValue">The reading value.</param>
        /// <param name="readingStatusMasterId">The reading status master unique identifier.</param>
        /// <param name="modifiedOn">The modified on.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="createdOn">The created on.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="parameterReadingHistoryID">Unique Identifier of the parameter reading history id.</param>
        /// <param name="readingValueText">The readingvaluetext</param>
        public ParameterReadingHistoryEntity(long parameterReadingId, int parameterEntryId,
            int sampleCollectionId, int parameterLimitGroupId, int? uomId, decimal? readingValue,
            int? readingStatusMasterId, DateTime? modifiedOn, bool isEnabled,
            int? modifiedBy, int? createdBy, DateTime? createdOn, string comment, int? parameterReadingHistoryID, string readingValueText)
        {
            // This overload takes no lastModifiedOn or sampleCollectionDate, so LastModifiedOn
            // stays null and SampleCollectionDate keeps its default.
            ParameterReadingId = parameterReadingId;
            ParameterEntryId = parameterEntryId;
            ParameterLimitGroupId = parameterLimitGroupId;
            UomId = uomId;
            ReadingStatusMasterId = readingStatusMasterId;
            ModifiedOn = modifiedOn;
            IsEnabled = isEnabled;
            ModifiedBy = modifiedBy;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            // The comment argument goes to the inherited CommentText.
            CommentText = comment;
            SampleCollectionId = sampleCollectionId;
            ReadingValue = readingValue;
            // The history identifier is a nullable int, unlike the long ParameterReadingId, so a
            // history row can exist before it has an identifier.
            ParameterReadingHistoryID = parameterReadingHistoryID;
            // DataType, OptionGroupId, OptionText, ParameterId and SourceId are never set here and
            // keep their defaults.
            ReadingValueText = readingValueText;
        }
    }
}
