using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <summary>
    ///     AlarmChangeRequest class to fetch details of the change alarms
    /// </summary>
    public class AlarmChangeRequest : AlarmChangeRequestEntity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AlarmChangeRequest()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="alarmChangeRequestId"></param>
        /// <param name="userId"></param>
        /// <param name="contAlarmLogId"></param>
        /// <param name="paramaterId"></param>
        /// <param name="changedSetPointLimit"></param>
        /// <param name="changedAlarmLimit"></param>
        /// <param name="alarmLimitType"></param>
        /// <param name="createdOn"></param>
        /// <param name="modifiedOn"></param>
        public AlarmChangeRequest(int alarmChangeRequestId, int userId, int contAlarmLogId,
            short paramaterId, double? changedSetPointLimit, double? changedAlarmLimit, int? alarmLimitType,
            DateTime createdOn, DateTime? modifiedOn)
            : base(
                alarmChangeRequestId, userId, contAlarmLogId, paramaterId, changedSetPointLimit, changedAlarmLimit,
                alarmLimitType, createdOn, modifiedOn)
        {
        }
    }
}
