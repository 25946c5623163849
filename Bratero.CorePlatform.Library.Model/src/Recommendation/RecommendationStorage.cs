using Bratero.CorePlatform.Library.Base.Recommendation;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Recommendation
{
    /// <summary>
    /// Defines a serializable recommendation record and its per-measurement values. Every member of
    /// RecommendationStorage is marked DataMember, and the values are reached through its Values
    /// list; StorRecommendationValue has no serialization attributes of its own.
    /// </summary>
    [DataContract]
    public class RecommendationStorage
    {
        public RecommendationStorage()
        {

        }
        [DataMember]
        public Guid id { get; set; } = Guid.NewGuid();
        [DataMember]
        public long PartitionBy { get; set; }
        [DataMember]
        public long SiteCpId { get; set; }
        [DataMember]
        public long ContextPointId { get; set; }
        [DataMember]
        public string ContextPointType { get; set; }
        [DataMember]
        public string ContextPointSubType { get; set; }
        [DataMember]
        public long ContextPointTypeId { get; set; }
        [DataMember]
        public long? ContextPointTypeSubTypeId { get; set; }
        [DataMember]
        public RecommendationType RecommendationTypeId { get; set; }
        [DataMember]
        public DateTime RecommendationTimeStamp { get; set; }
        /// <summary>
        /// Nullable, unlike RecommendationTypeId, so a stored record may carry no status.
        /// </summary>
        [DataMember]
        public RecommendationStatusType? StatusType { get; set; }
        [DataMember]
        public CarbonEmissionType? CarbonEmissionTypeId { get; set; }
        [DataMember]
        public long? AcceptedBy { get; set; }
        [DataMember]
        public long? ModifiedBy { get; set; }
        [DataMember]
        public DateTime? AcceptedOn { get; set; }
        [DataMember]
        public DateTime? CreatedOn { get; set; }
        [DataMember]
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// Starts null; the constructor does not create the list.
        /// </summary>
        [DataMember]
        public List<StorRecommendationValue> Values { get; set; }
    }

    public class StorRecommendationValue
    {
        /// <summary>
        /// Value and ReconciledValue are separate nullable doubles, so either one can be missing
        /// independently of the other.
        /// </summary>
        public double? Value { get; set; }
        public double? ReconciledValue { get; set; }
        public long MeasurementInstanceId { get; set; }
        public bool IsChangeApplied { get; set; }
        public int MeasureId { get; set; }
        public int? StuiTypeId { get; set; }
        public int? StuiId { get; set; }
        /// <summary>
        /// IncomingInstance is kept as raw text, next to the numeric MeasurementInstanceId,
        /// MeasureId and Stui ids.
        /// </summary>
        public string IncomingInstance { get; set; }

        public StorRecommendationValue()
        {

        }
    }

}
