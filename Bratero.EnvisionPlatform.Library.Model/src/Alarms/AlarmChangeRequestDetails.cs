/*
 * Pairs one set-point change request with a list of lighter alarm-limit change requests, so both
 * kinds of requested change for an alarm travel together in one object.
 */
using System.Collections.Generic;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    /// AlarmChangeRequestDetails
    /// </summary>
    public class AlarmChangeRequestDetails
    {
        /// <summary>
        /// AlarmSetPointDetails
        /// </summary>
        public AlarmSetPointChangeRequest AlarmSetPointDetails { get; set; }

        /// <summary>
        /// AlarmLimit
        /// </summary>
        public List<AlarmLimitChangeRequestLite> AlarmLimit { get; set; }

        /// <summary>
        /// AlarmChangeRequestDetails
        /// </summary>
        public AlarmChangeRequestDetails()
        {
            // Starting with an empty list lets callers add limits without a null check.
            AlarmLimit = new List<AlarmLimitChangeRequestLite>();
        }
    }
}
