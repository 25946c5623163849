/*
 * Records, per job and parameter, a stored parameter value together with the time and message of
 * the last run. The full constructor copies its five arguments as given.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Job
{
    public class JobStatusEntity
    {
        public string JobNameId { get; set; }
        public string JobParameter { get; set; }
        public string ParameterValue { get; set; }
        /// <summary>
        /// Non-nullable, so a status built with the parameterless constructor reads
        /// DateTime.MinValue here.
        /// </summary>
        public DateTime LastRun { get; set; }
        public string LastRunMessage { get; set; }
       
        public JobStatusEntity()
        {

        }

        public JobStatusEntity(string jobNameId, string jobParameter, string parameterValue, DateTime lastRun, string lastRunMessage)
        {
            JobNameId = jobNameId;
            JobParameter = jobParameter;
            ParameterValue = parameterValue;
            LastRun = lastRun;
            LastRunMessage = lastRunMessage;
        }
    }
}
