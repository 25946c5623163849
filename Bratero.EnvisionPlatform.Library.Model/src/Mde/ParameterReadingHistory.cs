using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// class to model Parameter Reading History
    /// </summary>
    public class ParameterReadingHistory : ParameterReadingHistoryEntity
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ParameterReadingHistory()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="parameterReadingId">foreign key to MDE_ParameterReading table parameterReadingId</param>
        /// <param name="parameterEntryId">foreign key to MDE_ParameterReading table parameterEntryId column</param>
        /// <param name="sampleCollectionId">foreign key to MDE_ParameterReading table</param>
        /// <param name="parameterLimitGroupId">foreign key to MDE_ParameterReading table parameterLimitGroupId column</param>
        /// <param name="uomId">foreign key to MDE_ParameterReading table UOMId column</param>
        /// <param name="readingValue">Parameter Reading </param>
        /// <param name="readingStatusMasterId">foreign key to MDE_ParameterReading table readingStatusMasterId column</param>
        /// <param name="modifiedOn">foreign key to MDE_ParameterReading table modifiedOn column</param>
        /// <param name="isEnabled">foreign key to MDE_ParameterReading table isEnabled column</param>
        /// <param name="modifiedBy">foreign key to MDE_ParameterReading table modifiedBy column</param>
        /// <param name="createdBy">foreign key to MDE_ParameterReading table createdBy column</param>
        /// <param name="createdOn">foreign key to MDE_ParameterReading table createdOn column</param>
        /// <param name="comment">foreign key to MDE_ParameterReading table comment column</param>
        /// <param name="parameterReadingHistoryID">primary key of this  table </param>
        /// <param name="readingValueText">Reading Value Text</param>
        public ParameterReadingHistory(long parameterReadingId, int parameterEntryId, int sampleCollectionId, int parameterLimitGroupId, int? uomId, decimal? readingValue, int? readingStatusMasterId, DateTime? modifiedOn, bool isEnabled, int? modifiedBy, int? createdBy, DateTime? createdOn, string comment, int? parameterReadingHistoryID, string readingValueText) : base(parameterReadingId, parameterEntryId, sampleCollectionId, parameterLimitGroupId, uomId, readingValue, readingStatusMasterId, modifiedOn, isEnabled, modifiedBy, createdBy, createdOn, comment, parameterReadingHistoryID, readingValueText)
        {
        }
    }
}
