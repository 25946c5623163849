/*
 * Exposes JobStatusEntity under the model namespace; neither constructor adds logic, and the
 * second passes its five arguments straight to the base.
 */
using Bratero.CorePlatform.Library.Entity.Job;

namespace Bratero.CorePlatform.Library.Model.Job;

public class JobStatus : JobStatusEntity
{
    public JobStatus()
    {
    }

    public JobStatus(string jobNameId, string jobParameter, string parameterValue, DateTime lastRun,
        string lastRunMessage) : base(jobNameId, jobParameter, parameterValue, lastRun, lastRunMessage)
    {
    }
}
