using Bratero.EnvisionPlatform.Library.Entity.Mde;
using Bratero.CybeDor.Azure.Core.Library.Model.Core.Community;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    ///  class to model Parameter Reading
    /// </summary>
    public class ParameterReading : ParameterReadingEntity
    {
        /// <summary>
        /// Parameter reading comment
        /// </summary>
        public Comment Comment { get; set; }

        /// <summary>
        /// Mapped parameter limit group
        /// </summary>
        public ParameterLimitGroup ParameterLimitGroup { get; set; }

        /// <summary>
        /// Unit of Measure
        /// </summary>
        public UnitOfMeasure UnitOfMeasure { get; set; }

        /// <summary>
        /// Mapped User
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public ParameterReading()
        {
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="parameterReadingId">primary key </param>
        /// <param name="parameterEntryId">foreign key to MDE_ParameterEntry table parameterEntryId column</param>
        /// <param name="sampleCollectionId">foreign key to MDE_SampleCollection table sampleCollectionId column</param>
        /// <param name="parameterLimitGroupId">foreign key to MDE_ParameterLimitGroup table parameterLimitGroupId column</param>
        /// <param name="uomId">primary key of MDE_UOM table </param>
        /// <param name="readingValue">Parameter Reading </param>
        /// <param name="readingStatusMasterId">Reading Status</param>
        /// <param name="lastModifiedOn">Reading LastModified date</param>
        /// <param name="modifiedOn">Reading Modified On</param>
        /// <param name="isEnabled">Is Enabled </param>
        /// <param name="modifiedBy">Last Modified by</param>
        /// <param name="createdBy">Created By</param>
        /// <param name="createdOn">Created On</param>
        /// <param name="comment">Parameter reading comment</param>
        /// <param name="sampleCollectionDate">Sample Collection date</param>
        /// <param name="readingValueText">Text of the reading</param>
        /// <param name="dataType">Type of the parameter <see cref="Model.Mde.ParameterDataType"/></param>
        /// <param name="optionGroupId">text ref to parameter options details table</param>
        /// <param name="optionText">text of the option associated with parameter</param>
        public ParameterReading(long parameterReadingId, int parameterEntryId, int sampleCollectionId, int parameterLimitGroupId, int? uomId, decimal? readingValue, int? readingStatusMasterId, DateTime? lastModifiedOn, DateTime? modifiedOn, bool isEnabled, int? modifiedBy, int? createdBy, DateTime? createdOn, string comment, DateTime sampleCollectionDate, string readingValueText, int dataType, int optionGroupId, string optionText) : base(parameterReadingId, parameterEntryId, sampleCollectionId, parameterLimitGroupId, uomId, readingValue, readingStatusMasterId, lastModifiedOn, modifiedOn, isEnabled, modifiedBy, createdBy, createdOn, comment, sampleCollectionDate, readingValueText, dataType, optionGroupId, optionText)
        {
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="parameterReadingId">primary key </param>
        /// <param name="parameterEntryId">foreign key to MDE_ParameterEntry table parameterEntryId column</param>
        /// <param name="sampleCollectionId">foreign key to MDE_SampleCollection table sampleCollectionId column</param>
        /// <param name="parameterLimitGroupId">foreign key to MDE_ParameterLimitGroup table parameterLimitGroupId column</param>
        /// <param name="uomId">primary key of MDE_UOM table </param>
        /// <param name="readingValue">Parameter Reading </param>
        /// <param name="readingStatusMasterId">Reading Status</param>
        /// <param name="lastModifiedOn">Reading LastModified date</param>
        /// <param name="modifiedOn">Reading Modified On</param>
        /// <param name="isEnabled">Is Enabled </param>
        /// <param name="modifiedBy">Last Modified by</param>
        /// <param name="createdBy">Created By</param>
        /// <param name="createdOn">Created On</param>
        /// <param name="comment">Parameter reading comment</param>
        /// <param name="sampleCollectionDate">Sample Collection date</param>
        /// <param name="readingValueText">Text of the reading</param>
        /// <param name="dataType">Type of the parameter <see cref="Model.Mde.ParameterDataType"/></param>
        /// <param name="optionGroupId">text ref to parameter options details table</param>
        /// <param name="optionText">text of the option associated with parameter</param>
        /// <param name="parameterId">Foreign key to MDE_Parameter table</param>
        /// <param name="sourceId">Foreign key to MDE_Source table</param>
        /// <param name="codeId">Code of the parameter</param>
        public ParameterReading(long parameterReadingId, int parameterEntryId, int sampleCollectionId, int parameterLimitGroupId, int? uomId, decimal? readingValue, int? readingStatusMasterId, DateTime? lastModifiedOn, DateTime? modifiedOn, bool isEnabled, int? modifiedBy, int? createdBy, DateTime? createdOn, string comment, DateTime sampleCollectionDate, string readingValueText, int dataType, int optionGroupId, string optionText, int parameterId, short? sourceId, int? codeId) : base(parameterReadingId, parameterEntryId, sampleCollectionId, parameterLimitGroupId, uomId, readingValue, readingStatusMasterId, lastModifiedOn, modifiedOn, isEnabled, modifiedBy, createdBy, createdOn, comment, sampleCollectionDate, readingValueText, dataType, optionGroupId, optionText, parameterId, sourceId, codeId)
        {
        }
    }
}
