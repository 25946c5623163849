namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System;

    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for Alarm
    /// </summary>
    public class Alarm : AlarmEntity
    {
        /// <summary>
        /// To initialize member variables
        /// </summary>
        public Alarm()
        {
        }

        /// <summary>
        /// To instantiate Entity of Alarm
        /// </summary>
        /// <param name="alarmId">
        /// The Alarm Id
        /// </param>
        /// <param name="parameterReadingId">
        /// The parameter Reading Id
        /// </param>
        /// <param name="limitSettingCode">
        /// The Limit Setting Code
        /// </param>
        /// <param name="alarmMessage">
        /// The Alarm Message
        /// </param>
        /// <param name="createdOn">
        /// Created Date
        /// </param>
        /// <param name="status">
        /// The Status
        /// </param>
        /// <param name="isEnabled">
        /// Boolean flag to determine whether it is enabled or not
        /// </param>
        /// <param name="parameterEntryId">
        /// The parameter Entry Id
        /// </param>
        public Alarm(int alarmId, long parameterReadingId, string limitSettingCode, string alarmMessage, DateTime createdOn, bool status, bool isEnabled, int parameterEntryId ) : 
            base(alarmId, parameterReadingId, limitSettingCode, alarmMessage, createdOn, status, isEnabled, parameterEntryId)
        {
        }
    }
}
