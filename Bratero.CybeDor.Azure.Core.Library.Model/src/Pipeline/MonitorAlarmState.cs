/*
 * Alarm state model with no members of its own; both constructors pass their arguments to the
 * entity base unchanged, the second passing moniker, check name, active flag and timestamp.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Pipeline
{
    using System;

    using Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline;

    public class MonitorAlarmState : MonitorAlarmStateEntity
    {
        public MonitorAlarmState() : base()
        {
        }

        public MonitorAlarmState(string moniker, string checkName, bool active, DateTime timestamp) : base(moniker, checkName, active, timestamp)
        {
        }
    }
}
