using System;

namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    /// <summary>
    /// This is a ApiSpeedTest Entity class to store the Speed Testing data for an API
    /// </summary>
    public class ApiSpeedTestEntity
    {
        /// <summary>
        /// Empty constructor for serializers and mappers.
        /// </summary>
        public ApiSpeedTestEntity()
        {
        }
        /// <summary>
        /// Records which user called which API and when the call started and ended.
        /// </summary>
        public ApiSpeedTestEntity(long apiSpeedTestId, long userId, string apiName, DateTime startDate, DateTime endDate)
        {
            ApiSpeedTestId = apiSpeedTestId;
            UserId = userId;
            ApiName = apiName;
            StartDate = startDate;
            EndDate = endDate;
        }

        public long ApiSpeedTestId { get; set; }
        public long UserId { get; set; }
        public string ApiName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
