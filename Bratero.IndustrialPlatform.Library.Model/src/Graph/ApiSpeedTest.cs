/*
 * Extends ApiSpeedTestEntity with a MergeAction string. Construction goes through a chain in which
 * the five-argument form delegates to the six-argument form.
 */
using Bratero.IndustrialPlatform.Library.Entity.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class ApiSpeedTest : ApiSpeedTestEntity
    {
        public string MergeAction { get; set; }
        public ApiSpeedTest() { }

        /// <summary>
        /// Passes null as mergeAction, so objects built this way have no merge action.
        /// </summary>
        public ApiSpeedTest(long ApiSpeedTestId, long userId, string ApiName, DateTime startDate, DateTime endDate)
            : this(ApiSpeedTestId, userId, ApiName, startDate, endDate, null)
        { }

        public ApiSpeedTest(long ApiSpeedTestId, long userId, string ApiName, DateTime startDate, DateTime endDate, string mergeAction)
            : base(ApiSpeedTestId, userId, ApiName, startDate, endDate)
        {
            MergeAction = mergeAction;
        }
    }
}
