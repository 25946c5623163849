/*
 * Records a user's action on a named controller relay for one alarm log entry: the target relay
 * state, an optional duration in hours, and the creation and modification timestamps.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Alarms
{
    public class ControllerRelayControlActionsEntity
    {
        public int RelayControlActionId { get; set; }

        public int UserId { get; set; }

        public int ContAlarmLogId { get; set; }

        public string RelayName { get; set; }

        public ControllerRelayControlStates RelayState { get; set; }

        public double? DurationInHours { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public ControllerRelayControlActionsEntity() { }

        /// <summary>
        /// relayState arrives as a short and is cast to ControllerRelayControlStates without a
        /// range check. A null durationInHours and a null modifiedOn are stored as null, and the
        /// relay name is copied without any length limit.
        /// </summary>
        public ControllerRelayControlActionsEntity(int relayControlActionId,int userId,
            int contAlarmLogId,string relayName,short relayState,double? durationInHours,DateTime createdOn,DateTime? modifiedOn)
        {
            RelayControlActionId = relayControlActionId;
            UserId = userId;
            ContAlarmLogId = contAlarmLogId;
            RelayName = relayName;
            RelayState = (ControllerRelayControlStates)relayState;
            DurationInHours = durationInHours;
            CreatedOn = createdOn;
            ModifiedOn = modifiedOn;
        }
    }
}
