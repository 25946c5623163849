/*
 * Records a job name id and the time it last ran; the constructor sets both and they stay
 * settable.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class JobInfo
    {
        public JobInfo(string _jobnameid, DateTime _lastrun)
        {
            this.jobnameid = _jobnameid;
            this.lastrun = _lastrun;
        }
        public string jobnameid { get; set; }
        public DateTime lastrun { get; set; }
    }
}
