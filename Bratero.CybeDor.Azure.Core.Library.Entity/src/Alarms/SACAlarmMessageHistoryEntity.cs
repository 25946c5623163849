/*
 * Records one request and its response in an alarm message exchange for a controller: who sent the
 * request, its type, subject and time, and who answered, with what subject and when.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class SACAlarmMessageHistoryEntity
    {
        public int AlarmMsgId { get; set; }

        public int? ContAlarmLogId { get; set; }

        public int? RequestId { get; set; }

        public ActionRequestType RequestType { get; set; }

        public int RequestedBy { get; set; }

        /// <summary>
        /// The 300-character limits on both subjects are DataAnnotations rules, applied only where
        /// a validator runs; the constructor stores strings of any length.
        /// </summary>
        [StringLength(300)]
        public string RequestSubject { get; set; }

        public DateTime RequestedOn { get; set; }

        /// <summary>
        /// The response fields are nullable, so a request that has no reply yet can be held with
        /// them left null; the constructor stores nulls as given.
        /// </summary>
        public int? RespondedBy { get; set; }

        [StringLength(300)]
        public string ResponseSubject { get; set; }

        public DateTime? RespondedOn { get; set; }

        public int? ResponseId { get; set; }

        public int ControllerId { get; set; }

        public SACAlarmMessageHistoryEntity() { }

        public SACAlarmMessageHistoryEntity(int alarmMsgId, int? contAlarmLogId, int? requestId,
            int requestType, int requestedBy, string requestSubject, DateTime requestedOn,
            int? respondedBy, string responseSubject, DateTime? respondedOn, int? responseId, int controllerId)
        {
            AlarmMsgId = alarmMsgId;
            ContAlarmLogId = contAlarmLogId;
            RequestId = requestId;
            // requestType is an int cast to ActionRequestType without checking that it is defined.
            RequestType = (ActionRequestType)requestType;
            RequestedBy = requestedBy;
            RequestSubject = requestSubject;
            RequestedOn = requestedOn;
            RespondedBy = respondedBy;
            ResponseSubject = responseSubject;
            RespondedOn = respondedOn;
            ResponseId = responseId;
            ControllerId = controllerId;
        }
    }
}
