/*
 * Status of one job run for a single parameter, with the time and message of the last run.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class WsiJobStatus
    {
        /// <summary>
        /// Copies each argument into the property of the same name; none of them is checked, so
        /// null strings are stored as given.
        /// </summary>
        public WsiJobStatus(string jobNameId, string jobParameter, string parameterValue, DateTime lastRun, string lastRunMessage)
        {
            this.JobNameId = jobNameId;
            this.JobParameter = jobParameter;
            this.ParameterValue = parameterValue;
            this.LastRun = lastRun;
            this.LastRunMessage = lastRunMessage;
        }
        public string JobNameId { get; set; }
        public string JobParameter { get; set; }
        public string ParameterValue { get; set; }
        public DateTime LastRun { get; set; }
        public string LastRunMessage { get; set; }
    }
}
