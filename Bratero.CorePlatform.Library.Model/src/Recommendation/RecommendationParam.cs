/*
 * Groups a site, recommendation id, acceptance state, timestamp and measurement instance for one
 * recommendation.
 */
using Bratero.CorePlatform.Library.Base.Recommendation;
using System;

namespace Bratero.CorePlatform.Library.Model.Recommendation
{
    public class RecommendationParam
    {
        public long? SiteId { get; set; }
        public string RecommendationId { get; set; }
        public RecommAcceptedType? RecommAcceptedType { get; set; }
        /// <summary>
        /// Unlike the nullable fields, this always holds a value, DateTime.MinValue when unset.
        /// </summary>
        public DateTime RecommendationTimeStamp { get; set; }
        public long? MeasurementInstanceId { get; set; }

        public bool IsConfigured { get; set; }
    }
}
