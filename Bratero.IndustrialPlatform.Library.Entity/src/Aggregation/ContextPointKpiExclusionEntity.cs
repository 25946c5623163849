namespace Bratero.IndustrialPlatform.Library.Entity.Aggregation
{
    /// <summary>
    /// Entity for KPI exclusion under context point
    /// </summary>
    public class ContextPointKpiExclusionEntity
    {
        /// <summary>
        /// Gets or sets contextPointKpiExcludedId.
        /// </summary>
        public long ContextPointKpiExclusionId { get; set; }

        /// <summary>
        /// Gets or sets mappingLocationCpId.
        /// </summary>
        public long MappingLocationCpId { get; set; }

        /// <summary>
        /// Gets or sets service type Id.
        /// </summary>
        public short ServiceTypeId { get; set; }

        /// <summary>
        /// Gets or sets measurementId.
        /// </summary>
        public long MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets stuiTypeId.
        /// </summary>
        public short? StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets stuiId.
        /// </summary>
        public int? StuiId { get; set; }

        /// <summary>
        /// Gets or sets CreatedBy.
        /// </summary>
        public long CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets CreatedOn.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Empty constructor; every field keeps its default.
        /// </summary>
        public ContextPointKpiExclusionEntity() { }

        /// <summary>
        /// Full constructor used for a stored row, including its id.
        /// </summary>
        public ContextPointKpiExclusionEntity(long contextPointKpiExclusionId, long mappingLocationCpId, short serviceTypeId, long measurementId, short? stuiTypeId, int? stuiId, long createdBy, DateTime createdOn)
        {
            ContextPointKpiExclusionId = contextPointKpiExclusionId;
            MappingLocationCpId = mappingLocationCpId;
            ServiceTypeId = serviceTypeId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
        }


        /// <summary>
        /// Constructor for a new exclusion; the id is left at 0 until one is assigned.
        /// </summary>
        public ContextPointKpiExclusionEntity(long mappingLocationCpId, short serviceTypeId, long measurementId, short? stuiTypeId, int? stuiId, long createdBy, DateTime createdOn)
        {            
            MappingLocationCpId = mappingLocationCpId;
            ServiceTypeId = serviceTypeId;
            MeasurementId = measurementId;
            StuiTypeId = stuiTypeId;
            StuiId = stuiId;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
        }
    }
}
