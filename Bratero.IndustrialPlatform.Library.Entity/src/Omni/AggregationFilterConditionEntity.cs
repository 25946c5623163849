namespace Bratero.IndustrialPlatform.Library.Entity.Omni
{
    /// <summary>
    /// AggregationFilterConditionEntity stores filter condition information for each report aggregation filters.
    /// </summary>
    public class AggregationFilterConditionEntity
    {
        /// <summary>
        /// Gets or sets FilterConditionId
        /// </summary>
        /// <value>
        /// FilterConditionId corresponds to each report aggregation filter condition.
        /// </value>
        public int FilterConditionId { get; set; }

        /// <summary>
        /// Gets or sets FilterId
        /// </summary>
        /// <value>
        /// FilterId corresponds to which type of report aggregation filter condition.
        /// </value>
        public int FilterId { get; set; }

        /// <summary>
        /// Gets or sets DisplayText
        /// </summary>
        /// <value>
        /// DisplayText stores filter condition text that is displayed to user.
        /// </value>
        public string DisplayText { get; set; }

        /// <summary>
        /// Gets or sets ResourceKey
        /// </summary>
        /// <value>
        /// ResourceKey corresponds to resource for filter condition text that is displayed to user.
        /// </value>
        public string ResourceKey { get; set; }

        /// <summary>
        /// Gets or sets ThresholdId
        /// </summary>
        /// <value>
        /// ThresholdId provides threshold for report aggregation filter condition.
        /// </value>
        public int? ThresholdId { get; set; }

        /// <summary>
        /// Gets or sets MinVal
        /// </summary>
        /// <value>
        /// MinVal is minimum value of the report aggregation filter condition.
        /// </value>
        public int? MinVal { get; set; }

        /// <summary>
        /// Gets or sets MaxVal
        /// </summary>
        /// <value>
        /// MaxVal is maximum value of the report aggregation filter condition.
        /// </value>
        public int? MaxVal { get; set; }

        /// <summary>
        /// Gets or sets CpTypeId
        /// </summary>
        /// <value>
        /// CpTypeId provides context point type for which each of the report aggregation
        /// is relevant.
        /// </value>
        public int? CpTypeID { get; set; }

        /// <summary>
        /// Gets or sets CpSubTypeId
        /// </summary>
        /// <value>
        /// CpSubTypeId provides context point subtype for which each of the report
        /// aggregation is relevant.
        /// </value>
        public int? CpSubTypeID { get; set; }

        /// <summary>
        /// Nullable like the other optional filter fields. It is left null by the short constructor
        /// and set only by the full one.
        /// </summary>
        public int? SpanTypeID { get; set; }

        /// <summary>
        /// Short form for conditions without range or type limits. ThresholdId, MinVal, MaxVal,
        /// CpTypeID, CpSubTypeID and SpanTypeID all stay null.
        /// </summary>
        public AggregationFilterConditionEntity
        (
            int filterConditionId,
            int filterId,
            string displayText,
            string resourceKey
        ) 
        {
            FilterConditionId = filterConditionId;
            FilterId = filterId;
            DisplayText = displayText;
            ResourceKey = resourceKey;
        }

         /// <summary>
         /// Full form takes non-nullable ints, so every optional field ends up holding a value, 0
         /// included. Use the short form when a field must stay null.
         /// </summary>
         public AggregationFilterConditionEntity
        (
            int filterConditionId,
            int filterId,
            string displayText,
            string resourceKey,
            int thresholdId,
            int minVal,
            int maxVal,
            int cpTypeID,
            int cpSubTypeID,
            int spanTypeID
        ) 
        {
            FilterConditionId = filterConditionId;
            FilterId = filterId;
            DisplayText = displayText;
            ResourceKey = resourceKey;
            ThresholdId = thresholdId;
            MinVal = minVal;
            MaxVal = maxVal;
            CpTypeID = cpTypeID;
            CpSubTypeID = cpSubTypeID;
            SpanTypeID = spanTypeID;
        }
        /// <summary>
        /// Parameterless form for serializers and mappers. Every nullable field stays null and both
        /// strings stay null.
        /// </summary>
        public AggregationFilterConditionEntity()
        {
            
        }
    }
}
