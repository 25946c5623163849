/*
 * A relay control action model that adds nothing to its entity base. The full constructor forwards
 * each argument in order, and the empty one leaves defaults.
 */
using Bratero.CybeDor.Azure.Core.Library.Entity.Alarms;
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    public class ControllerRelayControlActions : ControllerRelayControlActionsEntity
    {
        public ControllerRelayControlActions() { }
        /// <summary>
        /// durationInHours and modifiedOn may be null.
        /// </summary>
        public ControllerRelayControlActions(int relayControlActionId, int userId, int contAlarmLogId, string relayName, short relayState, double? durationInHours, DateTime createdOn, DateTime? modifiedOn) : base(relayControlActionId, userId, contAlarmLogId, relayName, relayState, durationInHours, createdOn, modifiedOn)
        {
        }
    }
}
