/*
 * Exposes the report status entity through two constructors. One forwards a complete run record
 * (timestamps, success, PDF and email flags, retry count, in-progress flag). The other forwards
 * only the status id, next run time and schedule id. The class adds no members of its own.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Entity.MyDocuments;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class ReportStatus : ReportStatusEntity
    {
        public ReportStatus()
        {
        }

        public ReportStatus(long reportStatusId, long reportScheduleId, DateTime nextScheduleDatetime, DateTime lastScheduleRuntime,
             bool isSuccess, bool isPdfGenerated, bool isEmailSent, int retryCount, bool inProgress)
            :base(reportStatusId, reportScheduleId, nextScheduleDatetime, lastScheduleRuntime, isSuccess,
                 isPdfGenerated, isEmailSent, retryCount, inProgress)
        {

        }

        public ReportStatus(long reportStatusId, DateTime nextScheduleDatetime, long reportScheduleId)
            : base(reportStatusId, nextScheduleDatetime, reportScheduleId)
        {
        }

    }
}
